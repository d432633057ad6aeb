#pragma warning disable 1591

namespace bridarex
{
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			public const int a = 2131231021;
			
			public const int aa = 2131231022;
			
			public const int aaba = 2131231023;
			
			public const int aal = 2131231024;
			
			public const int aapl = 2131231025;
			
			public const int abbv = 2131231026;
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131231027;
			
			public const int abc_action_bar_item_background_material = 2131231028;
			
			public const int abc_btn_borderless_material = 2131231029;
			
			public const int abc_btn_check_material = 2131231030;
			
			public const int abc_btn_check_material_anim = 2131231031;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131231032;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131231033;
			
			public const int abc_btn_colored_material = 2131231034;
			
			public const int abc_btn_default_mtrl_shape = 2131231035;
			
			public const int abc_btn_radio_material = 2131231036;
			
			public const int abc_btn_radio_material_anim = 2131231037;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131231038;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131231039;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131231040;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131231041;
			
			public const int abc_cab_background_internal_bg = 2131231042;
			
			public const int abc_cab_background_top_material = 2131231043;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131231044;
			
			public const int abc_control_background_material = 2131231045;
			
			public const int abc_dialog_material_background = 2131231046;
			
			public const int abc_edit_text_material = 2131231047;
			
			public const int abc_ic_ab_back_material = 2131231048;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131231049;
			
			public const int abc_ic_clear_material = 2131231050;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131231051;
			
			public const int abc_ic_go_search_api_material = 2131231052;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131231053;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131231054;
			
			public const int abc_ic_menu_overflow_material = 2131231055;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131231056;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131231057;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131231058;
			
			public const int abc_ic_search_api_material = 2131231059;
			
			public const int abc_ic_voice_search_api_material = 2131231060;
			
			public const int abc_item_background_holo_dark = 2131231061;
			
			public const int abc_item_background_holo_light = 2131231062;
			
			public const int abc_list_divider_material = 2131231063;
			
			public const int abc_list_divider_mtrl_alpha = 2131231064;
			
			public const int abc_list_focused_holo = 2131231065;
			
			public const int abc_list_longpressed_holo = 2131231066;
			
			public const int abc_list_pressed_holo_dark = 2131231067;
			
			public const int abc_list_pressed_holo_light = 2131231068;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131231069;
			
			public const int abc_list_selector_background_transition_holo_light = 2131231070;
			
			public const int abc_list_selector_disabled_holo_dark = 2131231071;
			
			public const int abc_list_selector_disabled_holo_light = 2131231072;
			
			public const int abc_list_selector_holo_dark = 2131231073;
			
			public const int abc_list_selector_holo_light = 2131231074;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131231075;
			
			public const int abc_popup_background_mtrl_mult = 2131231076;
			
			public const int abc_ratingbar_indicator_material = 2131231077;
			
			public const int abc_ratingbar_material = 2131231078;
			
			public const int abc_ratingbar_small_material = 2131231079;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131231080;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131231081;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131231082;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131231083;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131231084;
			
			public const int abc_seekbar_thumb_material = 2131231085;
			
			public const int abc_seekbar_tick_mark_material = 2131231086;
			
			public const int abc_seekbar_track_material = 2131231087;
			
			public const int abc_spinner_mtrl_am_alpha = 2131231088;
			
			public const int abc_spinner_textfield_background_material = 2131231089;
			
			public const int abc_star_black_48dp = 2131231090;
			
			public const int abc_star_half_black_48dp = 2131231091;
			
			public const int abc_switch_thumb_material = 2131231092;
			
			public const int abc_switch_track_mtrl_alpha = 2131231093;
			
			public const int abc_tab_indicator_material = 2131231094;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131231095;
			
			public const int abc_text_cursor_material = 2131231096;
			
			public const int abc_text_select_handle_left_mtrl = 2131231097;
			
			public const int abc_text_select_handle_middle_mtrl = 2131231098;
			
			public const int abc_text_select_handle_right_mtrl = 2131231099;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131231100;
			
			public const int abc_textfield_default_mtrl_alpha = 2131231101;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131231102;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131231103;
			
			public const int abc_textfield_search_material = 2131231104;
			
			public const int abc_vector_test = 2131231105;
			
			public const int aBitcoin = 2131231106;
			
			public const int abnb = 2131231107;
			
			public const int abt = 2131231108;
			
			public const int acb = 2131231109;
			
			public const int accaunt_circle = 2131231110;
			
			public const int ach = 2131231111;
			
			public const int ada = 2131231112;
			
			public const int adausd = 2131231113;
			
			public const int adbe = 2131231114;
			
			public const int add = 2131231115;
			
			public const int addCircle = 2131231116;
			
			public const int adsgn = 2131231117;
			
			public const int adsk = 2131231118;
			
			public const int aem = 2131231119;
			
			public const int aEtherium = 2131231120;
			
			public const int aex25 = 2131231121;
			
			public const int aflt = 2131231122;
			
			public const int afs_md2_thumb = 2131231123;
			
			public const int afs_md2_track = 2131231124;
			
			public const int afs_popup_background = 2131231125;
			
			public const int afs_thumb = 2131231126;
			
			public const int afs_thumb_stateful = 2131231127;
			
			public const int afs_track = 2131231128;
			
			public const int aig = 2131231129;
			
			public const int ail__default_image_placeholder = 2131231130;
			
			public const int ail__image_loader_stub_error = 2131231131;
			
			public const int airf = 2131231132;
			
			public const int akam = 2131231133;
			
			public const int aLitecoin = 2131231134;
			
			public const int alny = 2131231135;
			
			public const int amc = 2131231136;
			
			public const int amd = 2131231137;
			
			public const int amgn = 2131231138;
			
			public const int amtx = 2131231139;
			
			public const int amzn = 2131231140;
			
			public const int analitika = 2131231169;
			
			public const int analitik_type1 = 2131231141;
			
			public const int analitik_type10 = 2131231142;
			
			public const int analitik_type10_big = 2131231143;
			
			public const int analitik_type11 = 2131231144;
			
			public const int analitik_type11_big = 2131231145;
			
			public const int analitik_type12 = 2131231146;
			
			public const int analitik_type12_big = 2131231147;
			
			public const int analitik_type13 = 2131231148;
			
			public const int analitik_type13_big = 2131231149;
			
			public const int analitik_type14 = 2131231150;
			
			public const int analitik_type14_big = 2131231151;
			
			public const int analitik_type1_big = 2131231152;
			
			public const int analitik_type2 = 2131231153;
			
			public const int analitik_type2_big = 2131231154;
			
			public const int analitik_type3 = 2131231155;
			
			public const int analitik_type3_big = 2131231156;
			
			public const int analitik_type4 = 2131231157;
			
			public const int analitik_type4_big = 2131231158;
			
			public const int analitik_type5 = 2131231159;
			
			public const int analitik_type5_big = 2131231160;
			
			public const int analitik_type6 = 2131231161;
			
			public const int analitik_type6_big = 2131231162;
			
			public const int analitik_type7 = 2131231163;
			
			public const int analitik_type7_big = 2131231164;
			
			public const int analitik_type8 = 2131231165;
			
			public const int analitik_type8_big = 2131231166;
			
			public const int analitik_type9 = 2131231167;
			
			public const int analitik_type9_big = 2131231168;
			
			public const int analysis_of_the_fibonacci = 2131231170;
			
			public const int angi = 2131231171;
			
			public const int anok = 2131231172;
			
			public const int anss = 2131231173;
			
			public const int ar = 2131231174;
			
			public const int aRipple = 2131231175;
			
			public const int arrow_right = 2131231176;
			
			public const int arrow_right12dp = 2131231177;
			
			public const int asx200 = 2131231178;
			
			public const int athm = 2131231179;
			
			public const int attention = 2131231180;
			
			public const int atvi = 2131231181;
			
			public const int AUD = 2131231182;
			
			public const int auph = 2131231183;
			
			public const int aus200 = 2131231184;
			
			public const int avd_hide_password = 2131231185;
			
			public const int avd_show_password = 2131231186;
			
			public const int axp = 2131231187;
			
			public const int ayp_background_item_selected = 2131231188;
			
			public const int ayp_drop_shadow_bottom = 2131231189;
			
			public const int ayp_drop_shadow_top = 2131231190;
			
			public const int ayp_ic_fullscreen_24dp = 2131231191;
			
			public const int ayp_ic_fullscreen_exit_24dp = 2131231192;
			
			public const int ayp_ic_menu_24dp = 2131231193;
			
			public const int ayp_ic_pause_36dp = 2131231194;
			
			public const int ayp_ic_play_36dp = 2131231195;
			
			public const int ayp_ic_youtube_24dp = 2131231196;
			
			public const int ayp_shape_rounded_corners = 2131231197;
			
			public const int azn = 2131231198;
			
			public const int ba = 2131231199;
			
			public const int baba = 2131231200;
			
			public const int bac = 2131231201;
			
			public const int back_arrow = 2131231202;
			
			public const int back_dialog = 2131231203;
			
			public const int back_line_bottom = 2131231204;
			
			public const int backgraund_shadow = 2131231205;
			
			public const int backgraund_shadow_info = 2131231206;
			
			public const int background_splash = 2131231207;
			
			public const int BANG = 2131231208;
			
			public const int bar_chart = 2131231209;
			
			public const int baseline_image = 2131231210;
			
			public const int baygn = 2131231211;
			
			public const int bb = 2131231212;
			
			public const int bbva = 2131231213;
			
			public const int bby = 2131231214;
			
			public const int bch = 2131231215;
			
			public const int bchusd = 2131231216;
			
			public const int bear_netral = 2131231217;
			
			public const int bear_red = 2131231218;
			
			public const int BEL = 2131231219;
			
			public const int bell_color = 2131231220;
			
			public const int bell_off = 2131231221;
			
			public const int bell_white = 2131231222;
			
			public const int bell_yellow = 2131231223;
			
			public const int ben = 2131231224;
			
			public const int bgne = 2131231225;
			
			public const int bhp = 2131231226;
			
			public const int bidu = 2131231227;
			
			public const int biib = 2131231228;
			
			public const int bili = 2131231229;
			
			public const int birgevie_chasi = 2131231230;
			
			public const int birgevie_magi = 2131231231;
			
			public const int bitcoin = 2131231232;
			
			public const int bitcoin2 = 2131231233;
			
			public const int bk = 2131231234;
			
			public const int bkng = 2131231235;
			
			public const int black_cursor = 2131231236;
			
			public const int bldp = 2131231237;
			
			public const int blk = 2131231238;
			
			public const int bmwg = 2131231239;
			
			public const int bmy = 2131231240;
			
			public const int bnpp = 2131231241;
			
			public const int bntx = 2131231242;
			
			public const int bold = 2131231243;
			
			public const int BOLG = 2131231244;
			
			public const int bp = 2131231245;
			
			public const int BRA = 2131231246;
			
			public const int brush = 2131231247;
			
			public const int btc = 2131231248;
			
			public const int btcusd = 2131231249;
			
			public const int btn_checkbox_checked_mtrl = 2131231250;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131231251;
			
			public const int btn_checkbox_unchecked_mtrl = 2131231252;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131231253;
			
			public const int btn_radio_off_mtrl = 2131231254;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131231255;
			
			public const int btn_radio_on_mtrl = 2131231256;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131231257;
			
			public const int btu = 2131231258;
			
			public const int bull_green = 2131231259;
			
			public const int bull_netral = 2131231260;
			
			public const int buyprogress = 2131231261;
			
			public const int c = 2131231262;
			
			public const int CAD = 2131231263;
			
			public const int caj = 2131231264;
			
			public const int calendar = 2131231265;
			
			public const int can = 2131231266;
			
			public const int cancel = 2131231267;
			
			public const int cardano = 2131231268;
			
			public const int cat = 2131231269;
			
			public const int catforex = 2131231270;
			
			public const int cbkg = 2131231271;
			
			public const int cc_all = 2131231272;
			
			public const int ccl = 2131231273;
			
			public const int ccu20 = 2131231274;
			
			public const int cdns = 2131231275;
			
			public const int cgc = 2131231276;
			
			public const int Chainlink = 2131231277;
			
			public const int change_position = 2131231278;
			
			public const int change_size_text = 2131231279;
			
			public const int changeheight = 2131231280;
			
			public const int check = 2131231281;
			
			public const int cherepahi_treideri = 2131231282;
			
			public const int CHF = 2131231283;
			
			public const int chl = 2131231284;
			
			public const int chmf = 2131231285;
			
			public const int CHNA = 2131231286;
			
			public const int chpt = 2131231287;
			
			public const int cicata_back = 2131231288;
			
			public const int cien = 2131231289;
			
			public const int circleshadow_light = 2131231290;
			
			public const int cl = 2131231291;
			
			public const int clock = 2131231292;
			
			public const int close = 2131231293;
			
			public const int close3 = 2131231294;
			
			public const int close_round = 2131231295;
			
			public const int clr = 2131231296;
			
			public const int cmc = 2131231297;
			
			public const int cmcsa = 2131231298;
			
			public const int cme = 2131231299;
			
			public const int coin = 2131231300;
			
			public const int coloredback = 2131231301;
			
			public const int colorFull = 2131231302;
			
			public const int common_full_open_on_phone = 2131231303;
			
			public const int common_google_signin_btn_icon_dark = 2131231304;
			
			public const int common_google_signin_btn_icon_dark_focused = 2131231305;
			
			public const int common_google_signin_btn_icon_dark_normal = 2131231306;
			
			public const int common_google_signin_btn_icon_dark_normal_background = 2131231307;
			
			public const int common_google_signin_btn_icon_disabled = 2131231308;
			
			public const int common_google_signin_btn_icon_light = 2131231309;
			
			public const int common_google_signin_btn_icon_light_focused = 2131231310;
			
			public const int common_google_signin_btn_icon_light_normal = 2131231311;
			
			public const int common_google_signin_btn_icon_light_normal_background = 2131231312;
			
			public const int common_google_signin_btn_text_dark = 2131231313;
			
			public const int common_google_signin_btn_text_dark_focused = 2131231314;
			
			public const int common_google_signin_btn_text_dark_normal = 2131231315;
			
			public const int common_google_signin_btn_text_dark_normal_background = 2131231316;
			
			public const int common_google_signin_btn_text_disabled = 2131231317;
			
			public const int common_google_signin_btn_text_light = 2131231318;
			
			public const int common_google_signin_btn_text_light_focused = 2131231319;
			
			public const int common_google_signin_btn_text_light_normal = 2131231320;
			
			public const int common_google_signin_btn_text_light_normal_background = 2131231321;
			
			public const int compq = 2131231322;
			
			public const int confetti = 2131231323;
			
			public const int cost = 2131231324;
			
			public const int create_notification = 2131231325;
			
			public const int crm = 2131231326;
			
			public const int cron = 2131231327;
			
			public const int crypto = 2131231328;
			
			public const int cs = 2131231329;
			
			public const int csco = 2131231330;
			
			public const int ct_all = 2131231331;
			
			public const int ctxs = 2131231332;
			
			public const int cvx = 2131231333;
			
			public const int CZK = 2131231334;
			
			public const int dano = 2131231335;
			
			public const int darkImg = 2131231336;
			
			public const int dash = 2131231337;
			
			public const int dax = 2131231338;
			
			public const int dax30 = 2131231339;
			
			public const int dax40 = 2131231340;
			
			public const int Day_Trading_the_Curr = 2131231341;
			
			public const int daytrading_on_forex = 2131231342;
			
			public const int dbkgn = 2131231343;
			
			public const int dbx = 2131231344;
			
			public const int ddog = 2131231345;
			
			public const int design_fab_background = 2131231346;
			
			public const int design_ic_visibility = 2131231347;
			
			public const int design_ic_visibility_off = 2131231348;
			
			public const int design_password_eye = 2131231349;
			
			public const int design_snackbar_background = 2131231350;
			
			public const int dgx = 2131231351;
			
			public const int dhr = 2131231352;
			
			public const int dis = 2131231353;
			
			public const int disney = 2131231354;
			
			public const int divider = 2131231355;
			
			public const int divider_dark = 2131231356;
			
			public const int divider_vertical = 2131231357;
			
			public const int dividerchart = 2131231358;
			
			public const int dividerchart_land = 2131231359;
			
			public const int dividergraphic = 2131231360;
			
			public const int dividerH = 2131231361;
			
			public const int dividerkot = 2131231362;
			
			public const int dividerW = 2131231363;
			
			public const int dj30 = 2131231364;
			
			public const int DKK = 2131231365;
			
			public const int dltr = 2131231366;
			
			public const int docum = 2131231367;
			
			public const int dog = 2131231368;
			
			public const int doge = 2131231369;
			
			public const int dogeusd = 2131231370;
			
			public const int dolgosrochn_sekreti = 2131231371;
			
			public const int dollar = 2131231372;
			
			public const int dot = 2131231373;
			
			public const int dotusd = 2131231374;
			
			public const int dpwgn = 2131231375;
			
			public const int dublearrow = 2131231376;
			
			public const int dvax = 2131231377;
			
			public const int dvn = 2131231378;
			
			public const int dwdp = 2131231379;
			
			public const int dxcm = 2131231380;
			
			public const int ea = 2131231381;
			
			public const int ebay = 2131231382;
			
			public const int echobackblack = 2131231383;
			
			public const int ed_img_dark = 2131231384;
			
			public const int ed_img_light = 2131231385;
			
			public const int elan = 2131231386;
			
			public const int elips_white = 2131231387;
			
			public const int elliott_wave_principle = 2131231388;
			
			public const int EMI = 2131231389;
			
			public const int ensurance = 2131231390;
			
			public const int eog = 2131231391;
			
			public const int eongn = 2131231392;
			
			public const int eric = 2131231393;
			
			public const int es35 = 2131231394;
			
			public const int eth = 2131231395;
			
			public const int ethereum = 2131231396;
			
			public const int EUR = 2131231397;
			
			public const int european_union = 2131231398;
			
			public const int eurusdmonth = 2131231399;
			
			public const int eurusdweek = 2131231400;
			
			public const int exas = 2131231401;
			
			public const int expe = 2131231402;
			
			public const int f = 2131231403;
			
			public const int f40 = 2131231404;
			
			public const int fade_green_color = 2131231405;
			
			public const int fade_red = 2131231406;
			
			public const int fade_red_color = 2131231407;
			
			public const int fade_red_light = 2131231408;
			
			public const int fade_red_light_review = 2131231409;
			
			public const int fade_red_review = 2131231410;
			
			public const int fang = 2131231411;
			
			public const int fb = 2131231412;
			
			public const int fcx = 2131231413;
			
			public const int fdx = 2131231414;
			
			public const int fees = 2131231415;
			
			public const int Fibonacci_Applications_and_Strategies = 2131231416;
			
			public const int fil = 2131231417;
			
			public const int filecoin = 2131231418;
			
			public const int filter = 2131231419;
			
			public const int filter_active = 2131231420;
			
			public const int filusd = 2131231421;
			
			public const int fire = 2131231422;
			
			public const int flag = 2131231423;
			
			public const int flash = 2131231424;
			
			public const int fnv = 2131231425;
			
			public const int forexknigi = 2131231426;
			
			public const int FRA = 2131231427;
			
			public const int france40 = 2131231428;
			
			public const int fslr = 2131231429;
			
			public const int fsly = 2131231430;
			
			public const int ftse = 2131231431;
			
			public const int garbage = 2131231432;
			
			public const int gazp = 2131231433;
			
			public const int gc_all = 2131231435;
			
			public const int GBP = 2131231434;
			
			public const int ge = 2131231436;
			
			public const int GER = 2131231437;
			
			public const int gf_all = 2131231438;
			
			public const int ghost = 2131231439;
			
			public const int gib = 2131231440;
			
			public const int gild = 2131231441;
			
			public const int glosssariy = 2131231442;
			
			public const int gm = 2131231443;
			
			public const int gmab = 2131231444;
			
			public const int gme = 2131231445;
			
			public const int gold = 2131231446;
			
			public const int goog = 2131231447;
			
			public const int googleg_disabled_color_18 = 2131231448;
			
			public const int googleg_standard_color_18 = 2131231449;
			
			public const int goolerate = 2131231450;
			
			public const int gp_arc_fibonachi = 2131231451;
			
			public const int gp_arrow = 2131231452;
			
			public const int gp_banner_dark = 2131231453;
			
			public const int gp_banner_light = 2131231454;
			
			public const int gp_box_gunn = 2131231455;
			
			public const int gp_changed_shiff_fork = 2131231456;
			
			public const int gp_cross = 2131231457;
			
			public const int gp_cut = 2131231458;
			
			public const int gp_disjoint = 2131231459;
			
			public const int gp_fibonachi_correction = 2131231460;
			
			public const int gp_fork = 2131231461;
			
			public const int gp_fun_gunn = 2131231462;
			
			public const int gp_insided_fork_shiff = 2131231463;
			
			public const int gp_line = 2131231464;
			
			public const int gp_line_horizontal = 2131231465;
			
			public const int gp_line_vertical = 2131231466;
			
			public const int gp_logo_dark = 2131231467;
			
			public const int gp_logo_white = 2131231468;
			
			public const int gp_oval = 2131231469;
			
			public const int gp_parallel = 2131231470;
			
			public const int gp_ray = 2131231471;
			
			public const int gp_ray_horizontal = 2131231472;
			
			public const int gp_rectangle = 2131231473;
			
			public const int gp_shape = 2131231474;
			
			public const int gp_shape_fibonachi = 2131231475;
			
			public const int gp_shiff_fork = 2131231476;
			
			public const int gp_text = 2131231477;
			
			public const int gradient_chart = 2131231478;
			
			public const int graphicSettingBack = 2131231479;
			
			public const int GRE = 2131231480;
			
			public const int gs = 2131231481;
			
			public const int hal = 2131231482;
			
			public const int happy_open_euro_dark = 2131231483;
			
			public const int happy_open_euro_light = 2131231484;
			
			public const int happyopen = 2131231485;
			
			public const int HASH = 2131231486;
			
			public const int hd = 2131231487;
			
			public const int he_all = 2131231488;
			
			public const int hes = 2131231489;
			
			public const int hg_all = 2131231490;
			
			public const int history = 2131231491;
			
			public const int hk50 = 2131231492;
			
			public const int HKD = 2131231493;
			
			public const int hlt = 2131231494;
			
			public const int ho_all = 2131231495;
			
			public const int hon = 2131231496;
			
			public const int hood = 2131231497;
			
			public const int horizontal_line = 2131231498;
			
			public const int how_to_play = 2131231499;
			
			public const int hpq = 2131231500;
			
			public const int hsi = 2131231501;
			
			public const int HUF = 2131231502;
			
			public const int hwm = 2131231503;
			
			public const int HYDR = 2131231504;
			
			public const int hznp = 2131231505;
			
			public const int ibe = 2131231506;
			
			public const int ibm = 2131231507;
			
			public const int ic_adx = 2131231508;
			
			public const int ic_adx_focus = 2131231509;
			
			public const int ic_alg = 2131231510;
			
			public const int ic_alg_focus = 2131231511;
			
			public const int ic_aos = 2131231512;
			
			public const int ic_aos_focus = 2131231513;
			
			public const int ic_arrow_back_black_24 = 2131231514;
			
			public const int ic_arrow_down_24dp = 2131231515;
			
			public const int ic_atr = 2131231516;
			
			public const int ic_atr_focus = 2131231517;
			
			public const int ic_call_answer = 2131231518;
			
			public const int ic_call_answer_low = 2131231519;
			
			public const int ic_call_answer_video = 2131231520;
			
			public const int ic_call_answer_video_low = 2131231521;
			
			public const int ic_call_decline = 2131231522;
			
			public const int ic_call_decline_low = 2131231523;
			
			public const int ic_candles = 2131231524;
			
			public const int ic_candles_focus = 2131231525;
			
			public const int ic_cci = 2131231526;
			
			public const int ic_cci_focus = 2131231527;
			
			public const int ic_clear_black_24 = 2131231528;
			
			public const int ic_clock_black_24dp = 2131231529;
			
			public const int ic_close = 2131231530;
			
			public const int ic_close_focus = 2131231531;
			
			public const int ic_dark_icon = 2131231532;
			
			public const int ic_dark_img = 2131231533;
			
			public const int ic_dark_img_black = 2131231534;
			
			public const int ic_dem = 2131231535;
			
			public const int ic_dem_focus = 2131231536;
			
			public const int ic_dmd = 2131231537;
			
			public const int ic_dmd_focus = 2131231538;
			
			public const int ic_ema = 2131231539;
			
			public const int ic_ema_focus = 2131231540;
			
			public const int ic_env = 2131231541;
			
			public const int ic_env_focus = 2131231542;
			
			public const int ic_figures = 2131231543;
			
			public const int ic_figures__10 = 2131231544;
			
			public const int ic_figures__10_focus = 2131231545;
			
			public const int ic_figures__11 = 2131231546;
			
			public const int ic_figures__11_focus = 2131231547;
			
			public const int ic_figures__12 = 2131231548;
			
			public const int ic_figures__12_focus = 2131231549;
			
			public const int ic_figures__13 = 2131231550;
			
			public const int ic_figures__13_focus = 2131231551;
			
			public const int ic_figures__14 = 2131231552;
			
			public const int ic_figures__14_1 = 2131231553;
			
			public const int ic_figures__14_focus = 2131231554;
			
			public const int ic_figures__15 = 2131231555;
			
			public const int ic_figures__15_focus = 2131231556;
			
			public const int ic_figures__15_focus_1 = 2131231557;
			
			public const int ic_figures__16 = 2131231558;
			
			public const int ic_figures__16_focus = 2131231559;
			
			public const int ic_figures__17 = 2131231560;
			
			public const int ic_figures__17_focus = 2131231561;
			
			public const int ic_figures__18 = 2131231562;
			
			public const int ic_figures__18_focus = 2131231563;
			
			public const int ic_figures__2 = 2131231564;
			
			public const int ic_figures__2_focus = 2131231565;
			
			public const int ic_figures__3 = 2131231566;
			
			public const int ic_figures__3_focus = 2131231567;
			
			public const int ic_figures__4 = 2131231568;
			
			public const int ic_figures__4_focus = 2131231569;
			
			public const int ic_figures__5 = 2131231570;
			
			public const int ic_figures__5_focus = 2131231571;
			
			public const int ic_figures__6 = 2131231572;
			
			public const int ic_figures__6_focus = 2131231573;
			
			public const int ic_figures__7 = 2131231574;
			
			public const int ic_figures__7_focus = 2131231575;
			
			public const int ic_figures__8 = 2131231576;
			
			public const int ic_figures__8_focus = 2131231577;
			
			public const int ic_figures__9 = 2131231578;
			
			public const int ic_figures__9_focus = 2131231579;
			
			public const int ic_figures_circle = 2131231580;
			
			public const int ic_figures_circle_focus = 2131231581;
			
			public const int ic_figures_focus = 2131231582;
			
			public const int ic_figures_oval = 2131231583;
			
			public const int ic_figures_oval_focus = 2131231584;
			
			public const int ic_figures_square = 2131231585;
			
			public const int ic_figures_square_focus = 2131231586;
			
			public const int ic_figurex__1 = 2131231587;
			
			public const int ic_figurex__1_focus = 2131231588;
			
			public const int ic_figurex__5 = 2131231589;
			
			public const int ic_icon_d1_focus = 2131231590;
			
			public const int ic_icon_h1_focus = 2131231591;
			
			public const int ic_icon_h4_focus = 2131231592;
			
			public const int ic_icon_m15_focus = 2131231593;
			
			public const int ic_icon_m30_focus = 2131231594;
			
			public const int ic_icon_m5_focus = 2131231595;
			
			public const int ic_icon_w1_focus = 2131231596;
			
			public const int ic_indicators_focus = 2131231597;
			
			public const int ic_indocators = 2131231598;
			
			public const int ic_info = 2131231599;
			
			public const int ic_info_focus = 2131231600;
			
			public const int ic_keyboard_black_24dp = 2131231601;
			
			public const int ic_light_icon = 2131231602;
			
			public const int ic_light_img = 2131231603;
			
			public const int ic_line_graph = 2131231604;
			
			public const int ic_line_graph_focus = 2131231605;
			
			public const int ic_m3_chip_check = 2131231606;
			
			public const int ic_m3_chip_checked_circle = 2131231607;
			
			public const int ic_m3_chip_close = 2131231608;
			
			public const int ic_mcd = 2131231609;
			
			public const int ic_mcd_focus = 2131231610;
			
			public const int ic_mom = 2131231611;
			
			public const int ic_mom_focus = 2131231612;
			
			public const int ic_mtrl_checked_circle = 2131231613;
			
			public const int ic_mtrl_chip_checked_black = 2131231614;
			
			public const int ic_mtrl_chip_checked_circle = 2131231615;
			
			public const int ic_mtrl_chip_close_circle = 2131231616;
			
			public const int ic_other_text = 2131231617;
			
			public const int ic_other_text_focus = 2131231618;
			
			public const int ic_quotes_focus = 2131231619;
			
			public const int ic_roc = 2131231620;
			
			public const int ic_roc_focus = 2131231621;
			
			public const int ic_rsi = 2131231622;
			
			public const int ic_rsi_focus = 2131231623;
			
			public const int ic_search_black_24 = 2131231624;
			
			public const int ic_settings = 2131231625;
			
			public const int ic_settings_focus = 2131231626;
			
			public const int ic_sma = 2131231627;
			
			public const int ic_sma_focus = 2131231628;
			
			public const int ic_stx = 2131231629;
			
			public const int ic_stx_focus = 2131231630;
			
			public const int ic_uos = 2131231631;
			
			public const int ic_uos_focus = 2131231632;
			
			public const int ic_what = 2131231633;
			
			public const int ic_what_focus = 2131231634;
			
			public const int ic_wpr = 2131231635;
			
			public const int ic_wpr_focus = 2131231636;
			
			public const int icon_double_tap_dark = 2131231637;
			
			public const int icon_double_tap_light = 2131231638;
			
			public const int iconForex_1 = 2131231639;
			
			public const int iconForex_10 = 2131231640;
			
			public const int iconForex_11 = 2131231641;
			
			public const int iconForex_12 = 2131231642;
			
			public const int iconForex_13 = 2131231643;
			
			public const int iconForex_14 = 2131231644;
			
			public const int iconForex_15 = 2131231645;
			
			public const int iconForex_16 = 2131231646;
			
			public const int iconForex_17 = 2131231647;
			
			public const int iconForex_18 = 2131231648;
			
			public const int iconForex_19 = 2131231649;
			
			public const int iconForex_2 = 2131231650;
			
			public const int iconForex_20 = 2131231651;
			
			public const int iconForex_21 = 2131231652;
			
			public const int iconForex_22 = 2131231653;
			
			public const int iconForex_23 = 2131231654;
			
			public const int iconForex_24 = 2131231655;
			
			public const int iconForex_25 = 2131231656;
			
			public const int iconForex_26 = 2131231657;
			
			public const int iconForex_27 = 2131231658;
			
			public const int iconForex_28 = 2131231659;
			
			public const int iconForex_29 = 2131231660;
			
			public const int iconForex_3 = 2131231661;
			
			public const int iconForex_30 = 2131231662;
			
			public const int iconForex_31 = 2131231663;
			
			public const int iconForex_32 = 2131231664;
			
			public const int iconForex_33 = 2131231665;
			
			public const int iconForex_34 = 2131231666;
			
			public const int iconForex_35 = 2131231667;
			
			public const int iconForex_36 = 2131231668;
			
			public const int iconForex_37 = 2131231669;
			
			public const int iconForex_38 = 2131231670;
			
			public const int iconForex_39 = 2131231671;
			
			public const int iconForex_4 = 2131231672;
			
			public const int iconForex_40 = 2131231673;
			
			public const int iconForex_41 = 2131231674;
			
			public const int iconForex_42 = 2131231675;
			
			public const int iconForex_43 = 2131231676;
			
			public const int iconForex_44 = 2131231677;
			
			public const int iconForex_45 = 2131231678;
			
			public const int iconForex_46 = 2131231679;
			
			public const int iconForex_5 = 2131231680;
			
			public const int iconForex_6 = 2131231681;
			
			public const int iconForex_7 = 2131231682;
			
			public const int iconForex_8 = 2131231683;
			
			public const int iconForex_9 = 2131231684;
			
			public const int brirara_logo_black = 2131231685;
			
			public const int brirara_logo_white = 2131231686;
			
			public const int ifxlogored = 2131231687;
			
			public const int ilmn = 2131231688;
			
			public const int image1 = 2131231689;
			
			public const int image2 = 2131231690;
			
			public const int IND = 2131231691;
			
			public const int indicator = 2131231692;
			
			public const int indu = 2131231693;
			
			public const int info = 2131231694;
			
			public const int infocircle = 2131231695;
			
			public const int infoD = 2131231696;
			
			public const int INR = 2131231697;
			
			public const int obtefen_logo_dark = 2131231698;
			
			public const int obtefen_logo_white = 2131231699;
			
			public const int obtefen_white_logo = 2131231700;
			
			public const int obtefensvg = 2131231701;
			
			public const int intc = 2131231702;
			
			public const int interviews_with_top_traders = 2131231703;
			
			public const int intu = 2131231704;
			
			public const int ip = 2131231705;
			
			public const int iqv = 2131231706;
			
			public const int isee = 2131231707;
			
			public const int isrg = 2131231708;
			
			public const int ITA = 2131231709;
			
			public const int italic = 2131231710;
			
			public const int italy40 = 2131231711;
			
			public const int Jack_Schwager_Technica = 2131231712;
			
			public const int Japanese_Candlestick_Charting_Techniques = 2131231713;
			
			public const int jcp = 2131231714;
			
			public const int jnj = 2131231715;
			
			public const int jo_all = 2131231716;
			
			public const int jp225 = 2131231717;
			
			public const int jpm = 2131231718;
			
			public const int JPY = 2131231719;
			
			public const int k = 2131231720;
			
			public const int kc_all = 2131231721;
			
			public const int khc = 2131231722;
			
			public const int kkr = 2131231723;
			
			public const int ko = 2131231724;
			
			public const int kotirovka_table_back = 2131231725;
			
			public const int kotirovki = 2131231726;
			
			public const int l = 2131231727;
			
			public const int Larry_Williams_Long_Term = 2131231728;
			
			public const int lb_all = 2131231729;
			
			public const int le_all = 2131231730;
			
			public const int lesso = 2131231731;
			
			public const int lhag = 2131231732;
			
			public const int light_img = 2131231733;
			
			public const int like = 2131231734;
			
			public const int likewhite = 2131231735;
			
			public const int Linda_Ra = 2131231736;
			
			public const int line = 2131231737;
			
			public const int line_chart = 2131231738;
			
			public const int lines_chart_setting = 2131231739;
			
			public const int link = 2131231740;
			
			public const int linkblue = 2131231741;
			
			public const int linkusd = 2131231742;
			
			public const int list = 2131231743;
			
			public const int litecoin = 2131231744;
			
			public const int lkoh = 2131231745;
			
			public const int lly = 2131231746;
			
			public const int lmt = 2131231747;
			
			public const int lnk = 2131231748;
			
			public const int location = 2131231749;
			
			public const int login = 2131231750;
			
			public const int logo = 2131231751;
			
			public const int lounch = 2131231752;
			
			public const int ltc = 2131231753;
			
			public const int ltcusd = 2131231754;
			
			public const int luv = 2131231755;
			
			public const int lvmh = 2131231756;
			
			public const int lvs = 2131231757;
			
			public const int lyft = 2131231758;
			
			public const int m3_appbar_background = 2131231759;
			
			public const int m3_avd_hide_password = 2131231760;
			
			public const int m3_avd_show_password = 2131231761;
			
			public const int m3_bottom_sheet_drag_handle = 2131231762;
			
			public const int m3_password_eye = 2131231763;
			
			public const int m3_popupmenu_background_overlay = 2131231764;
			
			public const int m3_radiobutton_ripple = 2131231765;
			
			public const int m3_selection_control_ripple = 2131231766;
			
			public const int m3_tabs_background = 2131231767;
			
			public const int m3_tabs_line_indicator = 2131231768;
			
			public const int m3_tabs_rounded_line_indicator = 2131231769;
			
			public const int m3_tabs_transparent_background = 2131231770;
			
			public const int ma = 2131231771;
			
			public const int MAL = 2131231772;
			
			public const int man = 2131231773;
			
			public const int map = 2131231774;
			
			public const int mar = 2131231775;
			
			public const int mark = 2131231776;
			
			public const int Market_Wizards_by_Jack_D = 2131231777;
			
			public const int mastercard = 2131231778;
			
			public const int mat = 2131231779;
			
			public const int material_cursor_drawable = 2131231780;
			
			public const int material_ic_calendar_black_24dp = 2131231781;
			
			public const int material_ic_clear_black_24dp = 2131231782;
			
			public const int material_ic_edit_black_24dp = 2131231783;
			
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131231784;
			
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131231785;
			
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231786;
			
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131231787;
			
			public const int material_ic_menu_arrow_down_black_24dp = 2131231788;
			
			public const int material_ic_menu_arrow_up_black_24dp = 2131231789;
			
			public const int mcd = 2131231790;
			
			public const int mck = 2131231791;
			
			public const int mco = 2131231792;
			
			public const int mdlz = 2131231793;
			
			public const int met = 2131231794;
			
			public const int meta = 2131231795;
			
			public const int meta5 = 2131231796;
			
			public const int MGM = 2131231797;
			
			public const int micex = 2131231798;
			
			public const int minut = 2131231799;
			
			public const int mmm = 2131231800;
			
			public const int mmp = 2131231801;
			
			public const int mo = 2131231802;
			
			public const int mon = 2131231803;
			
			public const int more = 2131231804;
			
			public const int mplx = 2131231805;
			
			public const int mrk = 2131231806;
			
			public const int mrna = 2131231807;
			
			public const int mrvl = 2131231808;
			
			public const int ms = 2131231809;
			
			public const int msft = 2131231810;
			
			public const int msi = 2131231811;
			
			public const int msng = 2131231812;
			
			public const int mstr = 2131231813;
			
			public const int mt = 2131231814;
			
			public const int mtch = 2131231815;
			
			public const int mtlr = 2131231816;
			
			public const int mtrl_bottomsheet_drag_handle = 2131231817;
			
			public const int mtrl_checkbox_button = 2131231818;
			
			public const int mtrl_checkbox_button_checked_unchecked = 2131231819;
			
			public const int mtrl_checkbox_button_icon = 2131231820;
			
			public const int mtrl_checkbox_button_icon_checked_indeterminate = 2131231821;
			
			public const int mtrl_checkbox_button_icon_checked_unchecked = 2131231822;
			
			public const int mtrl_checkbox_button_icon_indeterminate_checked = 2131231823;
			
			public const int mtrl_checkbox_button_icon_indeterminate_unchecked = 2131231824;
			
			public const int mtrl_checkbox_button_icon_unchecked_checked = 2131231825;
			
			public const int mtrl_checkbox_button_icon_unchecked_indeterminate = 2131231826;
			
			public const int mtrl_checkbox_button_unchecked_checked = 2131231827;
			
			public const int mtrl_dialog_background = 2131231828;
			
			public const int mtrl_dropdown_arrow = 2131231829;
			
			public const int mtrl_ic_arrow_drop_down = 2131231830;
			
			public const int mtrl_ic_arrow_drop_up = 2131231831;
			
			public const int mtrl_ic_cancel = 2131231832;
			
			public const int mtrl_ic_check_mark = 2131231833;
			
			public const int mtrl_ic_checkbox_checked = 2131231834;
			
			public const int mtrl_ic_checkbox_unchecked = 2131231835;
			
			public const int mtrl_ic_error = 2131231836;
			
			public const int mtrl_ic_indeterminate = 2131231837;
			
			public const int mtrl_navigation_bar_item_background = 2131231838;
			
			public const int mtrl_popupmenu_background = 2131231839;
			
			public const int mtrl_popupmenu_background_overlay = 2131231840;
			
			public const int mtrl_switch_thumb = 2131231841;
			
			public const int mtrl_switch_thumb_checked = 2131231842;
			
			public const int mtrl_switch_thumb_checked_pressed = 2131231843;
			
			public const int mtrl_switch_thumb_checked_unchecked = 2131231844;
			
			public const int mtrl_switch_thumb_pressed = 2131231845;
			
			public const int mtrl_switch_thumb_pressed_checked = 2131231846;
			
			public const int mtrl_switch_thumb_pressed_unchecked = 2131231847;
			
			public const int mtrl_switch_thumb_unchecked = 2131231848;
			
			public const int mtrl_switch_thumb_unchecked_checked = 2131231849;
			
			public const int mtrl_switch_thumb_unchecked_pressed = 2131231850;
			
			public const int mtrl_switch_track = 2131231851;
			
			public const int mtrl_switch_track_decoration = 2131231852;
			
			public const int mtrl_tabs_default_indicator = 2131231853;
			
			public const int mtss = 2131231854;
			
			public const int mu = 2131231855;
			
			public const int MXN = 2131231856;
			
			public const int n100 = 2131231857;
			
			public const int n225 = 2131231858;
			
			public const int n25 = 2131231859;
			
			public const int nasdaq100 = 2131231860;
			
			public const int nati = 2131231861;
			
			public const int navigation_empty_icon = 2131231862;
			
			public const int ndx = 2131231863;
			
			public const int nem = 2131231864;
			
			public const int neteller = 2131231865;
			
			public const int new_calendar = 2131231866;
			
			public const int new_calendar_fill = 2131231867;
			
			public const int new_check_calendar = 2131231868;
			
			public const int new_check_instr = 2131231869;
			
			public const int new_check_news = 2131231870;
			
			public const int new_check_setting = 2131231871;
			
			public const int new_check_traders = 2131231872;
			
			public const int new_instr = 2131231873;
			
			public const int new_instr_fill = 2131231874;
			
			public const int new_news = 2131231875;
			
			public const int new_news_fill = 2131231876;
			
			public const int new_setting = 2131231877;
			
			public const int new_setting_fill = 2131231878;
			
			public const int new_traders = 2131231879;
			
			public const int new_traders_fill = 2131231880;
			
			public const int news = 2131231881;
			
			public const int NFLX = 2131231882;
			
			public const int ng = 2131231883;
			
			public const int nice = 2131231884;
			
			public const int nio = 2131231885;
			
			public const int nke = 2131231886;
			
			public const int nlok = 2131231887;
			
			public const int nnew = 2131231888;
			
			public const int no_found = 2131231889;
			
			public const int no_photo2 = 2131231890;
			
			public const int NOK = 2131231891;
			
			public const int notification = 2131231892;
			
			public const int notification_action_background = 2131231893;
			
			public const int notification_bg = 2131231894;
			
			public const int notification_bg_low = 2131231895;
			
			public const int notification_bg_low_normal = 2131231896;
			
			public const int notification_bg_low_pressed = 2131231897;
			
			public const int notification_bg_normal = 2131231898;
			
			public const int notification_bg_normal_pressed = 2131231899;
			
			public const int notification_icon_background = 2131231900;
			
			public const int notification_oversize_large_icon_bg = 2131231901;
			
			public const int notification_template_icon_bg = 2131231902;
			
			public const int notification_template_icon_low_bg = 2131231903;
			
			public const int notification_tile_bg = 2131231904;
			
			public const int notify_panel_notification_icon_bg = 2131231905;
			
			public const int now = 2131231906;
			
			public const int nrg = 2131231907;
			
			public const int ntdoy = 2131231908;
			
			public const int ntla = 2131231909;
			
			public const int nue = 2131231910;
			
			public const int nvda = 2131231911;
			
			public const int nvo = 2131231912;
			
			public const int nvs = 2131231913;
			
			public const int nvtk = 2131231914;
			
			public const int NZD = 2131231915;
			
			public const int off = 2131231916;
			
			public const int offer = 2131231917;
			
			public const int omc = 2131231918;
			
			public const int on = 2131231919;
			
			public const int oran = 2131231920;
			
			public const int orcl = 2131231921;
			
			public const int otex = 2131231922;
			
			public const int oxy = 2131231923;
			
			public const int paf = 2131231924;
			
			public const int palitra = 2131231925;
			
			public const int pattern = 2131231926;
			
			public const int payc = 2131231927;
			
			public const int pbr = 2131231928;
			
			public const int pcty = 2131231929;
			
			public const int pep = 2131231930;
			
			public const int peples = 2131231931;
			
			public const int pfe = 2131231932;
			
			public const int pg = 2131231933;
			
			public const int phg = 2131231934;
			
			public const int photo = 2131231935;
			
			public const int pins = 2131231936;
			
			public const int pkx = 2131231937;
			
			public const int placeholder = 2131231938;
			
			public const int placeholder_dark = 2131231939;
			
			public const int placeholder_image = 2131231940;
			
			public const int placeholder_round = 2131231941;
			
			public const int placeholder_view = 2131231942;
			
			public const int play = 2131231943;
			
			public const int play_red = 2131231944;
			
			public const int plf = 2131231945;
			
			public const int PLN = 2131231946;
			
			public const int plug = 2131231947;
			
			public const int plzl = 2131231948;
			
			public const int pm = 2131231949;
			
			public const int pnc = 2131231950;
			
			public const int polkadot = 2131231951;
			
			public const int popip = 2131231952;
			
			public const int popup_chart_back = 2131231953;
			
			public const int PORT = 2131231954;
			
			public const int preference_list_divider_material = 2131231955;
			
			public const int product = 2131231956;
			
			public const int protect = 2131231957;
			
			public const int pypl = 2131231958;
			
			public const int qcom = 2131231959;
			
			public const int qg_all = 2131231960;
			
			public const int qm_all = 2131231961;
			
			public const int qqq = 2131231962;
			
			public const int qs = 2131231963;
			
			public const int question = 2131231964;
			
			public const int question_light = 2131231965;
			
			public const int race = 2131231966;
			
			public const int rading_in_the_Global_Currency_Markets = 2131231967;
			
			public const int rasp = 2131231968;
			
			public const int rates = 2131231969;
			
			public const int rcl = 2131231970;
			
			public const int rect = 2131231971;
			
			public const int rect24h = 2131231972;
			
			public const int rect4dp_appbar = 2131231973;
			
			public const int rect8dp_alpha_white08 = 2131231974;
			
			public const int rect8dp_appbar = 2131231975;
			
			public const int rect8dp_blue_color = 2131231976;
			
			public const int rect8dp_trade_button = 2131231977;
			
			public const int rect_backgraund_analitika_teg = 2131231978;
			
			public const int rect_chart_quote_lay = 2131231979;
			
			public const int rect_color_backgraund = 2131231980;
			
			public const int rect_color_backgraund_like_tabbar = 2131231981;
			
			public const int rect_promo = 2131231982;
			
			public const int rect_without_solid_black = 2131231983;
			
			public const int rect_without_solid_red = 2131231984;
			
			public const int rectForSkeletomWithRoundedCorner = 2131231985;
			
			public const int rectgreen = 2131231986;
			
			public const int rectkotirovkirade = 2131231987;
			
			public const int rectkotirovkiradeblue = 2131231988;
			
			public const int rectkotirovkiradered = 2131231989;
			
			public const int rectreload = 2131231990;
			
			public const int rectrsub = 2131231991;
			
			public const int rectrsub_crypto = 2131231992;
			
			public const int rectrsubabout = 2131231993;
			
			public const int regn = 2131231994;
			
			public const int Reminiscences_of_a_Stock_Operator = 2131231995;
			
			public const int replace = 2131231996;
			
			public const int right_arrow = 2131231997;
			
			public const int ripple = 2131231998;
			
			public const int rmd = 2131231999;
			
			public const int rob_fisher_ru = 2131232000;
			
			public const int rosn = 2131232001;
			
			public const int round = 2131232002;
			
			public const int round_rect4dp = 2131232003;
			
			public const int roundfoncolor = 2131232004;
			
			public const int roundfoncolormodal = 2131232005;
			
			public const int roundfoncolormodaldual = 2131232006;
			
			public const int rrc = 2131232007;
			
			public const int rs = 2131232008;
			
			public const int rsti = 2131232009;
			
			public const int rtkm = 2131232010;
			
			public const int rtsi = 2131232011;
			
			public const int Rubl = 2131232012;
			
			public const int run = 2131232013;
			
			public const int RUR = 2131232014;
			
			public const int s = 2131232015;
			
			public const int sadopen = 2131232016;
			
			public const int san = 2131232017;
			
			public const int SAU = 2131232018;
			
			public const int sb_all = 2131232019;
			
			public const int sber = 2131232020;
			
			public const int sbux = 2131232021;
			
			public const int schw = 2131232022;
			
			public const int screen = 2131232023;
			
			public const int scrill = 2131232024;
			
			public const int SEK = 2131232025;
			
			public const int sellprogress = 2131232026;
			
			public const int SELVER = 2131232027;
			
			public const int settings_m = 2131232028;
			
			public const int SGD = 2131232029;
			
			public const int sgen = 2131232030;
			
			public const int shape = 2131232031;
			
			public const int shape_backgraund_converter = 2131232032;
			
			public const int shape_gray = 2131232033;
			
			public const int shape_gray2 = 2131232034;
			
			public const int shape_red = 2131232035;
			
			public const int shape_tag = 2131232036;
			
			public const int shape_tag_color = 2131232037;
			
			public const int shape_watch_back_flag = 2131232038;
			
			public const int share = 2131232039;
			
			public const int shls = 2131232040;
			
			public const int shop = 2131232041;
			
			public const int si_all = 2131232042;
			
			public const int silver = 2131232043;
			
			public const int skeleton_chart_land = 2131232044;
			
			public const int skeleton_chart_portrait = 2131232045;
			
			public const int skeletonRect = 2131232046;
			
			public const int skeletonRoundedTop = 2131232047;
			
			public const int skeletonShape = 2131232048;
			
			public const int SLO = 2131232049;
			
			public const int small_encyclopedia = 2131232050;
			
			public const int smi = 2131232051;
			
			public const int sne = 2131232052;
			
			public const int sny = 2131232053;
			
			public const int sogn = 2131232054;
			
			public const int Solana = 2131232055;
			
			public const int sort = 2131232056;
			
			public const int SPA = 2131232057;
			
			public const int spain35 = 2131232058;
			
			public const int spce = 2131232059;
			
			public const int splash = 2131232060;
			
			public const int spx = 2131232061;
			
			public const int spx500 = 2131232062;
			
			public const int spy = 2131232063;
			
			public const int sq = 2131232064;
			
			public const int ssnc = 2131232065;
			
			public const int standart_img = 2131232066;
			
			public const int star = 2131232067;
			
			public const int star_half = 2131232068;
			
			public const int star_off = 2131232069;
			
			public const int star_on = 2131232070;
			
			public const int star_rateOFF = 2131232071;
			
			public const int star_rateON = 2131232072;
			
			public const int stiv_nison_ru = 2131232073;
			
			public const int stld = 2131232074;
			
			public const int stoxx50 = 2131232075;
			
			public const int su = 2131232076;
			
			public const int sub_in_analitika = 2131232077;
			
			public const int sub_in_analitika_dark = 2131232078;
			
			public const int sub_in_calendar = 2131232079;
			
			public const int sub_in_calendar_dark = 2131232080;
			
			public const int sub_in_news = 2131232081;
			
			public const int sub_in_news_dark = 2131232082;
			
			public const int sub_in_patterns = 2131232083;
			
			public const int sub_in_patterns_dark = 2131232084;
			
			public const int sub_in_signals = 2131232085;
			
			public const int sub_in_signals_dark = 2131232086;
			
			public const int sub_news = 2131232087;
			
			public const int swi20 = 2131232088;
			
			public const int t = 2131232089;
			
			public const int tablayout_backgraund_with_line = 2131232090;
			
			public const int tablayout_backgraund_with_line_in_view_quote = 2131232091;
			
			public const int tabtitle = 2131232092;
			
			public const int tak = 2131232093;
			
			public const int tatn = 2131232094;
			
			public const int teck = 2131232095;
			
			public const int tef = 2131232096;
			
			public const int teh_analiz_polniy_kurs = 2131232097;
			
			public const int terminal = 2131232098;
			
			public const int test_level_drawable = 2131232099;
			
			public const int teva = 2131232100;
			
			public const int tgt = 2131232101;
			
			public const int The_Complete_Turtle_Trader = 2131232102;
			
			public const int The_New_Science_of_Technical = 2131232103;
			
			public const int thumb_color = 2131232104;
			
			public const int tixt = 2131232105;
			
			public const int tmo = 2131232106;
			
			public const int tmus = 2131232107;
			
			public const int ToastBack = 2131232108;
			
			public const int toggle_selector = 2131232109;
			
			public const int toggle_selector_likeme = 2131232110;
			
			public const int toggle_state_off = 2131232111;
			
			public const int toggle_state_on = 2131232112;
			
			public const int tomas_de_ru = 2131232113;
			
			public const int tooltip_frame_dark = 2131232114;
			
			public const int tooltip_frame_light = 2131232115;
			
			public const int torg_na_mirovih_val_rinkah = 2131232116;
			
			public const int torgovla_s_isploz_urovnei = 2131232117;
			
			public const int totf = 2131232118;
			
			public const int tpl = 2131232119;
			
			public const int tradeback = 2131232120;
			
			public const int tradebackitem = 2131232121;
			
			public const int Trading_for_a_Living_by_Alexander_Elder = 2131232122;
			
			public const int Trading_with_DiNapoli_Levels_ = 2131232123;
			
			public const int translate = 2131232124;
			
			public const int transprectangle = 2131232125;
			
			public const int trendingup = 2131232126;
			
			public const int tri = 2131232127;
			
			public const int triangle = 2131232128;
			
			public const int trip = 2131232129;
			
			public const int trnfp = 2131232130;
			
			public const int trp = 2131232131;
			
			public const int trv = 2131232132;
			
			public const int ts = 2131232133;
			
			public const int tsla = 2131232134;
			
			public const int tsm = 2131232135;
			
			public const int tsn = 2131232136;
			
			public const int ttwo = 2131232137;
			
			public const int twlo = 2131232138;
			
			public const int twtr = 2131232139;
			
			public const int tx = 2131232140;
			
			public const int uber = 2131232141;
			
			public const int ubs = 2131232142;
			
			public const int ui = 2131232143;
			
			public const int uk100 = 2131232144;
			
			public const int ul = 2131232145;
			
			public const int uni = 2131232146;
			
			public const int uniswap = 2131232147;
			
			public const int uniusd = 2131232148;
			
			public const int ups = 2131232149;
			
			public const int urka = 2131232150;
			
			public const int USD = 2131232151;
			
			public const int usdx = 2131232152;
			
			public const int utx = 2131232153;
			
			public const int uuuu = 2131232154;
			
			public const int v = 2131232155;
			
			public const int vale = 2131232156;
			
			public const int visa = 2131232157;
			
			public const int visokoeffektivnie_strategii = 2131232158;
			
			public const int vix = 2131232159;
			
			public const int vospom_treqd_ru = 2131232160;
			
			public const int vowg = 2131232161;
			
			public const int vrsn = 2131232162;
			
			public const int vrtx = 2131232163;
			
			public const int vtbr = 2131232164;
			
			public const int vz = 2131232165;
			
			public const int wat = 2131232166;
			
			public const int wb = 2131232167;
			
			public const int wba = 2131232168;
			
			public const int wday = 2131232169;
			
			public const int wdc = 2131232170;
			
			public const int webtrader = 2131232172;
			
			public const int website = 2131232171;
			
			public const int wfc = 2131232173;
			
			public const int wix = 2131232174;
			
			public const int wmt = 2131232175;
			
			public const int wpm = 2131232176;
			
			public const int wynn = 2131232177;
			
			public const int xauusd = 2131232178;
			
			public const int xb_all = 2131232179;
			
			public const int xom = 2131232180;
			
			public const int xpdusd = 2131232181;
			
			public const int xr_all = 2131232182;
			
			public const int xrp = 2131232183;
			
			public const int xrpusd = 2131232184;
			
			public const int yy = 2131232185;
			
			public const int z = 2131232186;
			
			public const int ZAR = 2131232187;
			
			public const int zbra = 2131232188;
			
			public const int zc_all = 2131232189;
			
			public const int zg = 2131232190;
			
			public const int zh = 2131232191;
			
			public const int zl_all = 2131232192;
			
			public const int zm = 2131232193;
			
			public const int zm_all = 2131232194;
			
			public const int znga = 2131232195;
			
			public const int zoom = 2131232196;
			
			public const int zs_all = 2131232197;
			
			public const int zts = 2131232198;
			
			public const int ZW_ALL = 2131232199;
		}
	}
}
#pragma warning restore 1591
