#pragma warning disable 1591

namespace BridaVo.Droid
{
	public partial class Resource
	{
		public class Id
		{
			public const int action0 = 2131361800;

			public const int actions = 2131361818;

			public const int action_bar = 2131361801;

			public const int action_bar_activity_content = 2131361802;

			public const int action_bar_container = 2131361803;

			public const int action_bar_root = 2131361804;

			public const int action_bar_spinner = 2131361805;

			public const int action_bar_subtitle = 2131361806;

			public const int action_bar_title = 2131361807;

			public const int action_container = 2131361808;

			public const int action_context_bar = 2131361809;

			public const int action_divider = 2131361810;

			public const int action_image = 2131361811;

			public const int action_menu_divider = 2131361812;

			public const int action_menu_presenter = 2131361813;

			public const int action_mode_bar = 2131361814;

			public const int action_mode_bar_stub = 2131361815;

			public const int action_mode_close_button = 2131361816;

			public const int action_text = 2131361817;

			public const int activity_chooser_view_content = 2131361819;

			public const int activity_main = 2131361820;

			public const int add = 2131361821;

			public const int addEventToCalendar = 2131361822;

			public const int adjust_height = 2131361823;

			public const int adjust_width = 2131361824;

			public const int agentButton = 2131361825;

			public const int alertTitle = 2131361826;

			public const int all = 2131361827;

			public const int allButton = 2131361828;

			public const int allChallengesButton = 2131361829;

			public const int ALT = 2131361792;

			public const int always = 2131361830;

			public const int async = 2131361831;

			public const int auto = 2131361832;

			public const int autoCompleteButton1 = 2131361833;

			public const int autoCompleteButton2 = 2131361834;

			public const int autoCompleteButton3 = 2131361835;

			public const int autoCompleteButton4 = 2131361836;

			public const int automatic = 2131361837;

			public const int autosuggestEditText = 2131361838;

			public const int autosuggestListview = 2131361839;

			public const int autosuggestValidateButton = 2131361840;

			public const int autosuggest_cell_label = 2131361841;

			public const int badgeImageView = 2131361842;

			public const int badgesContainer = 2131361843;

			public const int beginning = 2131361844;

			public const int blocking = 2131361845;

			public const int bottom = 2131361846;

			public const int bottomtab_navarea = 2131361848;

			public const int bottomtab_tabbar = 2131361849;

			public const int bottom_navigation = 2131361847;

			public const int box_count = 2131361850;

			public const int browser_actions_header_text = 2131361851;

			public const int browser_actions_menu_items = 2131361854;

			public const int browser_actions_menu_item_icon = 2131361852;

			public const int browser_actions_menu_item_text = 2131361853;

			public const int browser_actions_menu_view = 2131361855;

			public const int button = 2131361856;

			public const int buttonPanel = 2131361857;

			public const int buttonsMapWarpper = 2131361858;

			public const int buttonsWarpper = 2131361859;

			public const int cancel_action = 2131361860;

			public const int cancel_button = 2131361861;

			public const int cantonButton = 2131361862;

			public const int cardDescriptionLabel = 2131361863;

			public const int cardDetail = 2131361864;

			public const int cardDetailCantonLabel = 2131361865;

			public const int cardDetailDescriptionLabel = 2131361866;

			public const int cardDetailPointsLabel = 2131361867;

			public const int cardDetailTitleLabel = 2131361868;

			public const int cardImgView = 2131361869;

			public const int cardPointsLabel = 2131361870;

			public const int cardsContainer = 2131361879;

			public const int CardStackView = 2131361794;

			public const int cardTitleLabel = 2131361871;

			public const int cardValidate = 2131361872;

			public const int cardValidateCongratLabel = 2131361873;

			public const int cardValidateDescriptionLabel = 2131361874;

			public const int cardValidateImageView = 2131361875;

			public const int cardValidatePointsLabel = 2131361876;

			public const int card_frame_content_container = 2131361877;

			public const int card_frame_overlay_container = 2131361878;

			public const int center = 2131361880;

			public const int center_horizontal = 2131361881;

			public const int center_vertical = 2131361882;

			public const int challengeCardAnimContainer = 2131361883;

			public const int challengeDetailButton = 2131361884;

			public const int challengeDirectionButton = 2131361885;

			public const int challengeListCantonContainer = 2131361886;

			public const int challengeListDescription = 2131361887;

			public const int challengeListImage = 2131361888;

			public const int challengeListPoints = 2131361889;

			public const int challengeListTitle = 2131361890;

			public const int challengeNextLvlLabel = 2131361891;

			public const int challengesInfosDismissButton = 2131361892;

			public const int challengesPointsLabel = 2131361893;

			public const int challenges_settings_button = 2131361894;

			public const int checkbox = 2131361896;

			public const int check_animation_view = 2131361895;

			public const int chronometer = 2131361897;

			public const int clip_horizontal = 2131361898;

			public const int clip_vertical = 2131361899;

			public const int closeButton = 2131361900;

			public const int closeEventValidateButton = 2131361901;

			public const int closeValidateButton = 2131361902;

			public const int collapseActionView = 2131361903;

			public const int com_facebook_body_frame = 2131361904;

			public const int com_facebook_button_xout = 2131361905;

			public const int com_facebook_device_auth_instructions = 2131361906;

			public const int com_facebook_fragment_container = 2131361907;

			public const int com_facebook_login_fragment_progress_bar = 2131361908;

			public const int com_facebook_smart_instructions_0 = 2131361909;

			public const int com_facebook_smart_instructions_or = 2131361910;

			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131361911;

			public const int com_facebook_tooltip_bubble_view_text_body = 2131361912;

			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131361913;

			public const int condition_detail = 2131361914;

			public const int confirmation_code = 2131361915;

			public const int container = 2131361916;

			public const int content = 2131361917;

			public const int contentPanel = 2131361918;

			public const int content_frame = 2131361919;

			public const int coordinator = 2131361920;

			public const int crash_reporting_present = 2131361921;

			public const int createAccountButton = 2131361922;

			public const int createGroupButton = 2131361923;

			public const int createGroupButtonFromCell = 2131361924;

			public const int createGroupTitle = 2131361925;

			public const int CTRL = 2131361793;

			public const int currentChallengesButton = 2131361926;

			public const int custom = 2131361927;

			public const int customPanel = 2131361928;

			public const int dark = 2131361929;

			public const int decor_content_parent = 2131361930;

			public const int default_activity_button = 2131361931;

			public const int design_bottom_sheet = 2131361932;

			public const int design_menu_item_action_area = 2131361933;

			public const int design_menu_item_action_area_stub = 2131361934;

			public const int design_menu_item_text = 2131361935;

			public const int design_navigation_view = 2131361936;

			public const int detailbackButton = 2131361937;

			public const int disableHome = 2131361938;

			public const int display_always = 2131361939;

			public const int editGroupButton = 2131361940;

			public const int edit_query = 2131361941;

			public const int email_edittext = 2131361942;

			public const int email_layout = 2131361943;

			public const int end = 2131361944;

			public const int end_padder = 2131361945;

			public const int enterAlways = 2131361946;

			public const int enterAlwaysCollapsed = 2131361947;

			public const int eventCardCantonLabel = 2131361948;

			public const int eventCardDateLabel = 2131361949;

			public const int eventCardDescriptionLabel = 2131361950;

			public const int eventCardDetail = 2131361951;

			public const int eventCardImgView = 2131361952;

			public const int eventCardPointsLabel = 2131361953;

			public const int eventCardStackView = 2131361954;

			public const int eventCardTitleLabel = 2131361955;

			public const int eventCardValidate = 2131361956;

			public const int eventCloseButton = 2131361957;

			public const int eventDetailbackButton = 2131361962;

			public const int eventDetailButton = 2131361958;

			public const int eventDetailDescriptionLabel = 2131361959;

			public const int eventDetailPointsLabel = 2131361960;

			public const int eventDetailTitleLabel = 2131361961;

			public const int eventHelmet = 2131361963;

			public const int eventInfoButton = 2131361964;

			public const int eventInfosDismissButton = 2131361965;

			public const int eventListCantonImgView = 2131361966;

			public const int eventListImage = 2131361967;

			public const int eventModalContainer = 2131361968;

			public const int eventsCardAnimContainer = 2131361975;

			public const int eventsListDateLabel = 2131361976;

			public const int eventsListPointLabel = 2131361977;

			public const int eventsListTitleLabel = 2131361978;

			public const int eventsTitle = 2131361979;

			public const int eventsValidateButton = 2131361980;

			public const int eventValidateCongratLabel = 2131361969;

			public const int eventValidateDescriptionLabel = 2131361970;

			public const int eventValidateImageView = 2131361971;

			public const int eventValidatePointsLabel = 2131361972;

			public const int event_check_animation_view = 2131361973;

			public const int event_settings_button = 2131361974;

			public const int evtPoints = 2131361981;

			public const int exitUntilCollapsed = 2131361982;

			public const int expanded_menu = 2131361984;

			public const int expand_activities_button = 2131361983;

			public const int favButton = 2131361985;

			public const int fill = 2131361986;

			public const int filled = 2131361989;

			public const int fill_horizontal = 2131361987;

			public const int fill_vertical = 2131361988;

			public const int filterButton = 2131361990;

			public const int firstV1ErrorTextView = 2131361991;

			public const int firstV1popup = 2131361992;

			public const int @fixed = 2131361993;

			public const int flyoutcontent_appbar = 2131361994;

			public const int flyoutcontent_recycler = 2131361995;

			public const int forever = 2131361996;

			public const int frameLayout1 = 2131361997;

			public const int freedom = 2131361998;

			public const int freedom_no_bottom = 2131361999;

			public const int FUNCTION = 2131361795;

			public const int ghost_view = 2131362000;

			public const int gridLayout1 = 2131362001;

			public const int groupCreationBackButton = 2131362002;

			public const int groupCreationHelmetImageView = 2131362003;

			public const int groupDetailBackButton = 2131362004;

			public const int groupDetailListImage = 2131362005;

			public const int groupDetailListPointLabel = 2131362006;

			public const int groupDetailListTitleLabel = 2131362007;

			public const int groupDetailName = 2131362008;

			public const int groupDetailPoints = 2131362009;

			public const int groupDetailUserCount = 2131362010;

			public const int groupe_name_layout = 2131362019;

			public const int groupHelmet = 2131362011;

			public const int groupInfoButton = 2131362012;

			public const int groupInfosDismissButton = 2131362013;

			public const int groupListImage = 2131362014;

			public const int groupPoints = 2131362015;

			public const int groupsListPointLabel = 2131362020;

			public const int groupsListTitleLabel = 2131362021;

			public const int groups_settings_button = 2131362022;

			public const int groupTabBackButton = 2131362016;

			public const int group_divider = 2131362017;

			public const int group_name_edittext = 2131362018;

			public const int hardware = 2131362023;

			public const int home = 2131362024;

			public const int homeAsUp = 2131362025;

			public const int horizontal = 2131362026;

			public const int hybrid = 2131362027;

			public const int icon = 2131362028;

			public const int icon_group = 2131362029;

			public const int icon_only = 2131362030;

			public const int ifRoom = 2131362031;

			public const int image = 2131362032;

			public const int imageView1 = 2131362033;

			public const int imageView2 = 2131362034;

			public const int imageView3 = 2131362035;

			public const int imageView4 = 2131362036;

			public const int info = 2131362037;

			public const int infoChallenges = 2131362038;

			public const int infoEvents = 2131362039;

			public const int infoGroups = 2131362040;

			public const int infosChallengesPopupContent = 2131362041;

			public const int infosChallengesPopupTitle = 2131362042;

			public const int infosEndGame = 2131362043;

			public const int infosEndGameProfile = 2131362044;

			public const int infosEventsPopupContent = 2131362045;

			public const int infosEventsPopupTerms = 2131362046;

			public const int infosEventsPopupTitle = 2131362047;

			public const int infosGroupsPopupContent = 2131362048;

			public const int infosGroupsPopupTitle = 2131362049;

			public const int inline = 2131362050;

			public const int instagramButtonWrapper = 2131362052;

			public const int instagram_edittext = 2131362053;

			public const int instagram_layout = 2131362054;

			public const int instagram_nickname = 2131362055;

			public const int instaSubContainer = 2131362051;

			public const int invitUserButton = 2131362056;

			public const int italic = 2131362057;

			public const int item_touch_helper_previous_elevation = 2131362058;

			public const int labeled = 2131362060;

			public const int labelLoginOr = 2131362059;

			public const int lacButton = 2131362061;

			public const int large = 2131362062;

			public const int largeLabel = 2131362063;

			public const int left = 2131362064;

			public const int light = 2131362065;

			public const int line1 = 2131362066;

			public const int line3 = 2131362067;

			public const int linearLayout1 = 2131362068;

			public const int linearLayout2 = 2131362069;

			public const int linearLayout3 = 2131362070;

			public const int linearLayout4 = 2131362071;

			public const int linearLayoutHelmet = 2131362072;

			public const int listMode = 2131362073;

			public const int listview_challenges = 2131362075;

			public const int listview_events = 2131362076;

			public const int listview_group_detail = 2131362077;

			public const int listview_profile = 2131362078;

			public const int list_item = 2131362074;

			public const int loadingImage = 2131362079;

			public const int loadingProgressBar = 2131362080;

			public const int loadingProgressWheel = 2131362081;

			public const int loginButton = 2131362082;

			public const int loginButton1 = 2131362083;

			public const int loginContainer = 2131362084;

			public const int loginTermsButton = 2131362085;

			public const int login_edittext = 2131362086;

			public const int login_layout = 2131362087;

			public const int login_password_edittext = 2131362088;

			public const int login_password_layout = 2131362089;

			public const int logoutButton = 2131362090;

			public const int lottie_layer_name = 2131362091;

			public const int lv = 2131362092;

			public const int main_appbar = 2131362093;

			public const int main_content = 2131362097;

			public const int main_tablayout = 2131362094;

			public const int main_toolbar = 2131362095;

			public const int main_viewpager = 2131362096;

			public const int mandatoryFieldsTextView = 2131362098;

			public const int maphelmet = 2131362104;

			public const int mapInfoButton = 2131362099;

			public const int mapPoints = 2131362100;

			public const int mapSlidingMenu = 2131362101;

			public const int mapView = 2131362102;

			public const int map_settings_button = 2131362103;

			public const int masked = 2131362105;

			public const int media_actions = 2131362106;

			public const int menu_challenges = 2131362107;

			public const int menu_events = 2131362108;

			public const int menu_groups = 2131362109;

			public const int menu_item_1 = 2131362110;

			public const int menu_item_2 = 2131362111;

			public const int menu_item_3 = 2131362112;

			public const int menu_item_4 = 2131362113;

			public const int menu_item_5 = 2131362114;

			public const int menu_map = 2131362115;

			public const int menu_profile = 2131362116;

			public const int message = 2131362117;

			public const int messenger_send_button = 2131362118;

			public const int META = 2131361796;

			public const int middle = 2131362119;

			public const int mini = 2131362120;

			public const int modalContainer = 2131362121;

			public const int montagneButton = 2131362122;

			public const int mr_art = 2131362123;

			public const int mr_cast_checkbox = 2131362124;

			public const int mr_cast_close_button = 2131362125;

			public const int mr_cast_group_icon = 2131362126;

			public const int mr_cast_group_name = 2131362127;

			public const int mr_cast_list = 2131362128;

			public const int mr_cast_meta = 2131362129;

			public const int mr_cast_meta_art = 2131362130;

			public const int mr_cast_meta_subtitle = 2131362131;

			public const int mr_cast_meta_title = 2131362132;

			public const int mr_cast_route_icon = 2131362133;

			public const int mr_cast_route_name = 2131362134;

			public const int mr_cast_stop_button = 2131362135;

			public const int mr_cast_volume_layout = 2131362136;

			public const int mr_cast_volume_slider = 2131362137;

			public const int mr_chooser_list = 2131362138;

			public const int mr_chooser_route_desc = 2131362139;

			public const int mr_chooser_route_icon = 2131362140;

			public const int mr_chooser_route_name = 2131362141;

			public const int mr_chooser_title = 2131362142;

			public const int mr_close = 2131362143;

			public const int mr_control_divider = 2131362144;

			public const int mr_control_playback_ctrl = 2131362145;

			public const int mr_control_subtitle = 2131362146;

			public const int mr_control_title = 2131362147;

			public const int mr_control_title_container = 2131362148;

			public const int mr_custom_control = 2131362149;

			public const int mr_default_control = 2131362150;

			public const int mr_dialog_area = 2131362151;

			public const int mr_dialog_header_name = 2131362152;

			public const int mr_expandable_area = 2131362153;

			public const int mr_group_expand_collapse = 2131362154;

			public const int mr_group_volume_route_name = 2131362155;

			public const int mr_group_volume_slider = 2131362156;

			public const int mr_media_main_control = 2131362157;

			public const int mr_name = 2131362158;

			public const int mr_picker_close_button = 2131362159;

			public const int mr_picker_list = 2131362160;

			public const int mr_picker_route_icon = 2131362161;

			public const int mr_picker_route_name = 2131362162;

			public const int mr_playback_control = 2131362163;

			public const int mr_title_bar = 2131362164;

			public const int mr_volume_control = 2131362165;

			public const int mr_volume_group_list = 2131362166;

			public const int mr_volume_item_icon = 2131362167;

			public const int mr_volume_slider = 2131362168;

			public const int mtrl_child_content_container = 2131362169;

			public const int mtrl_internal_children_alpha_tag = 2131362170;

			public const int multiply = 2131362171;

			public const int navigation_header_container = 2131362172;

			public const int never = 2131362173;

			public const int never_display = 2131362174;

			public const int nickname_edittext = 2131362175;

			public const int nickname_layout = 2131362176;

			public const int none = 2131362177;

			public const int normal = 2131362178;

			public const int notifButton1 = 2131362179;

			public const int notifButton2 = 2131362180;

			public const int notification_background = 2131362182;

			public const int notification_main_column = 2131362183;

			public const int notification_main_column_container = 2131362184;

			public const int notifMessageTextView = 2131362181;

			public const int open_graph = 2131362185;

			public const int optin1 = 2131362186;

			public const int optin1_textbutton = 2131362187;

			public const int optin2 = 2131362188;

			public const int optin2_textbuttoon = 2131362189;

			public const int outline = 2131362190;

			public const int page = 2131362191;

			public const int parallax = 2131362192;

			public const int parentPanel = 2131362193;

			public const int parent_matrix = 2131362194;

			public const int password_edittext = 2131362195;

			public const int password_layout = 2131362196;

			public const int pin = 2131362197;

			public const int profileHelmetImageView = 2131362198;

			public const int profileInstagramButton = 2131362199;

			public const int profileListImage = 2131362200;

			public const int profilePoints = 2131362201;

			public const int profileTitleLabel = 2131362202;

			public const int progress_bar = 2131362203;

			public const int progress_circular = 2131362204;

			public const int progress_horizontal = 2131362205;

			public const int radio = 2131362206;

			public const int recoAppButtonFromCell = 2131362207;

			public const int recommendButton = 2131362208;

			public const int registerBackButton = 2131362209;

			public const int registerButton = 2131362210;

			public const int registerUserTitle = 2131362211;

			public const int relativeLayout1 = 2131362212;

			public const int relativeLayout2 = 2131362213;

			public const int resetPasswordButton = 2131362214;

			public const int restart = 2131362215;

			public const int reverse = 2131362216;

			public const int right = 2131362217;

			public const int right_icon = 2131362218;

			public const int right_side = 2131362219;

			public const int rules1 = 2131362220;

			public const int rules2 = 2131362221;

			public const int rules3 = 2131362222;

			public const int rulesBackButton = 2131362223;

			public const int rulesButton = 2131362224;

			public const int rulesTitle = 2131362225;

			public const int rulesVisu2 = 2131362226;

			public const int satellite = 2131362227;

			public const int save_image_matrix = 2131362228;

			public const int save_non_transition_alpha = 2131362229;

			public const int save_scale_type = 2131362230;

			public const int screen = 2131362231;

			public const int scroll = 2131362232;

			public const int scrollable = 2131362237;

			public const int scrollIndicatorDown = 2131362233;

			public const int scrollIndicatorUp = 2131362234;

			public const int scrollView = 2131362235;

			public const int scrollView1 = 2131362236;

			public const int search_badge = 2131362238;

			public const int search_bar = 2131362239;

			public const int search_button = 2131362240;

			public const int search_close_btn = 2131362241;

			public const int search_edit_frame = 2131362242;

			public const int search_go_btn = 2131362243;

			public const int search_mag_icon = 2131362244;

			public const int search_plate = 2131362245;

			public const int search_src_text = 2131362246;

			public const int search_voice_btn = 2131362247;

			public const int selected = 2131362255;

			public const int selectHelmetImageView = 2131362248;

			public const int selectProfileBackButton = 2131362249;

			public const int selectProfileIndicator = 2131362250;

			public const int selectProfilePager = 2131362251;

			public const int selectProfileTitle = 2131362252;

			public const int selectProfileValidateButton = 2131362253;

			public const int select_dialog_listview = 2131362254;

			public const int settingsBackButton = 2131362256;

			public const int settings_button = 2131362257;

			public const int settings_layout = 2131362258;

			public const int shadow_frame_overlay_container = 2131362259;

			public const int shellcontent_appbar = 2131362260;

			public const int shellcontent_toolbar = 2131362261;

			public const int SHIFT = 2131361797;

			public const int shortcut = 2131362262;

			public const int showCustom = 2131362263;

			public const int showHome = 2131362264;

			public const int showTitle = 2131362265;

			public const int small = 2131362266;

			public const int smallLabel = 2131362267;

			public const int snackbar_action = 2131362268;

			public const int snackbar_text = 2131362269;

			public const int snap = 2131362270;

			public const int snapMargins = 2131362271;

			public const int software = 2131362272;

			public const int spacer = 2131362273;

			public const int split_action_bar = 2131362274;

			public const int src_atop = 2131362275;

			public const int src_in = 2131362276;

			public const int src_over = 2131362277;

			public const int standard = 2131362278;

			public const int standingImageView = 2131362279;

			public const int standingNicknameTextView = 2131362280;

			public const int standingPointsTextView = 2131362281;

			public const int standingPositionTextView = 2131362282;

			public const int start = 2131362283;

			public const int status_bar_latest_event_content = 2131362284;

			public const int stretch = 2131362285;

			public const int subDescriptionLabelabel = 2131362286;

			public const int submenuarrow = 2131362289;

			public const int submit_area = 2131362290;

			public const int subNicknameLabel = 2131362287;

			public const int subPointsLabel = 2131362288;

			public const int SYM = 2131361798;

			public const int tabCreateGroupButton = 2131362291;

			public const int tabGroup = 2131362292;

			public const int tabGroupButton = 2131362293;

			public const int tabGroupCreation = 2131362294;

			public const int tabHistory = 2131362295;

			public const int tabHistoryButton = 2131362296;

			public const int tabMode = 2131362297;

			public const int tab_group_listview = 2131362298;

			public const int tab_history_listview = 2131362299;

			public const int tag_transition_group = 2131362300;

			public const int tag_unhandled_key_event_manager = 2131362301;

			public const int tag_unhandled_key_listeners = 2131362302;

			public const int termsButton = 2131362303;

			public const int terrain = 2131362304;

			public const int text = 2131362305;

			public const int Text = 2131361799;

			public const int text2 = 2131362306;

			public const int textinput_counter = 2131362313;

			public const int textinput_error = 2131362314;

			public const int textinput_helper_text = 2131362315;

			public const int textSpacerNoButtons = 2131362307;

			public const int textSpacerNoTitle = 2131362308;

			public const int textStart = 2131362309;

			public const int textViewStatus = 2131362310;

			public const int textViewTitle = 2131362311;

			public const int text_input_password_toggle = 2131362312;

			public const int time = 2131362316;

			public const int title = 2131362317;

			public const int titleDividerNoCustom = 2131362318;

			public const int titleLabel = 2131362319;

			public const int titleParent = 2131362320;

			public const int title_cell_label = 2131362321;

			public const int title_template = 2131362322;

			public const int toolbar = 2131362323;

			public const int top = 2131362324;

			public const int topPanel = 2131362325;

			public const int touch_outside = 2131362326;

			public const int transition_current_scene = 2131362327;

			public const int transition_layout_save = 2131362328;

			public const int transition_position = 2131362329;

			public const int transition_scene_layoutid_cache = 2131362330;

			public const int transition_transform = 2131362331;

			public const int tutorialIndicator = 2131362338;

			public const int tutorialPager = 2131362339;

			public const int tutorialValidateButton = 2131362340;

			public const int tuto_2_1 = 2131362332;

			public const int tuto_2_2 = 2131362333;

			public const int tuto_3_1 = 2131362334;

			public const int tuto_3_2 = 2131362335;

			public const int tuto_3_3 = 2131362336;

			public const int tuto_content_1_1 = 2131362337;

			public const int typeButton = 2131362341;

			public const int typeLabel = 2131362342;

			public const int uniform = 2131362343;

			public const int unknown = 2131362344;

			public const int unlabeled = 2131362345;

			public const int up = 2131362346;

			public const int useLogo = 2131362347;

			public const int v1DismissButton = 2131362348;

			public const int v1optin1 = 2131362352;

			public const int v1optin2 = 2131362353;

			public const int v1PopupTitle = 2131362349;

			public const int v1_optin1_textbutton = 2131362350;

			public const int v1_optin2_textbuttoon = 2131362351;

			public const int validateButton = 2131362354;

			public const int validateChallengeButton = 2131362355;

			public const int validateInstagramButton = 2131362356;

			public const int validateInstagramButtonDescription = 2131362357;

			public const int vertical = 2131362358;

			public const int view_offset_helper = 2131362359;

			public const int visible = 2131362360;

			public const int volume_item_container = 2131362361;

			public const int wide = 2131362362;

			public const int withText = 2131362363;

			public const int wrap_content = 2131362364;
			public const int editTextPseudo = 2131362365;
			public const int editTextPassword = 2131362366;
			public const int labelLoginWith = 2131362367;
			public const int termsOfService = 2131362368;
			public const int backButton = 2131362369;
			public const int logoLorneren = 2131362370;
			public const int nicknameEditText = 2131362371;
			public const int emailEditText = 2131362372;
			public const int passwordEditText = 2131362373;
			public const int NeededTextView = 2131362374;
			public const int instagramEditText = 2131362375;
			public const int optin1Text = 2131362376;
			public const int optin2Text = 2131362377;
			public const int pwContainer = 2131362378;
			public const int indicator_select_profile = 2131362379;
			public const int viewPager = 2131362380;
			public const int select_profile_title = 2131362381;
			public const int valide_select_profile = 2131362382;
			public const int back_button_select_profile = 2131362383;
			public const int tutorial_pager = 2131362384;
			public const int indicator_tutorial = 2131362385;
			public const int validate_button = 2131362386;
			public const int descriptionLabel = 2131362387;
			public const int pointsLabel = 2131362388;
			public const int challengeImg = 2131362389;
			public const int detailButton = 2131362390;
			public const int TitleText = 2131362391;
			public const int DescriptionText = 2131362392;
			public const int ImageText = 2131362393;
			public const int ListImage = 2131362394;
			public const int date = 2131362395;
			public const int description = 2131362396;
			public const int canton = 2131362397;
			public const int VP = 2131362398;
			public const int eventImg = 2131362399;
			public const int close_button = 2131362400;
			public const int detail_button = 2131362401;
			public const int UserTitle = 2131362402;
			public const int UserPoints = 2131362403;
			public const int UserImage = 2131362404;
			public const int GroupTitle = 2131362405;
			public const int GroupDescription = 2131362406;
			public const int GroupHelmetImg = 2131362407;
			public const int title_challenges = 2131362408;
			public const int helmetImg = 2131362409;
			public const int standingPosLabel = 2131362410;
			public const int usernameLabel = 2131362411;
			public const int scoreLabel = 2131362412;
			public const int profileListTableImg = 2131362413;
			public const int profileChallengePointsLabel = 2131362414;
			public const int sub_challenges = 2131362415;
			public const int cat_category = 2131362416;
			public const int profileListTableNotArriveds = 2131362417;
			public const int layoutParentCat = 2131362418;
			public const int selectProfileHelmetImg = 2131362419;
			public const int selectProfileimageContainer = 2131362420;
			public const int tuto_title_1 = 2131362421;
			public const int tuto_content_2_1 = 2131362422;
			public const int tuto_content_2_2 = 2131362423;
			public const int tuto_title_3 = 2131362424;
			public const int tuto_content_3_1 = 2131362425;
			public const int tuto_content_3_2 = 2131362426;
			public const int tuto_content_3_3 = 2131362427;
			public const int contentframe = 2131362428;
			public const int listview = 2131362429;
			public const int validatedChallengesButton = 2131362430;
			public const int challengeAnimGroup = 2131362431;
			public const int validatedCardContainer = 2131362432;
			public const int all_button = 2131362433;
			public const int canton_button = 2131362434;
			public const int type_button = 2131362435;
			public const int card_stack_view = 2131362436;
			public const int instagramButtonTextDescription = 2131362437;
			public const int settingsButton = 2131362438;
			public const int cardLikeButton = 2131362439;
			public const int eventsListListView = 2131362440;
			public const int challengesTitle = 2131362441;
			public const int helmetImageView = 2131362442;
			public const int eventPointsTextView = 2131362443;
			public const int eventDetailCard = 2131362444;
			public const int eventValidatedCard = 2131362445;
			public const int infoButton = 2131362446;
			public const int maskEvent = 2131362447;
			public const int settingIcon = 2131362448;
			public const int create_group_title = 2131362449;
			public const int create_group_button = 2131362450;
			public const int group_name_edit = 2131362451;
			public const int group_creation_back_button = 2131362452;
			public const int group_detail_back_button = 2131362453;
			public const int group_detail_name_label = 2131362454;
			public const int group_detail_point_label = 2131362455;
			public const int tabGroupListView = 2131362456;
			public const int tabHistoryListView = 2131362457;
			public const int infosGroup = 2131362458;
			public const int groupTab = 2131362459;
			public const int histTab = 2131362460;
			public const int cellCreateButton = 2131362461;
			public const int helmImgView = 2131362462;
			public const int pointsTextView = 2131362463;
			public const int map = 2131362464;
			public const int AllButton = 2131362465;
			public const int MontagneButton = 2131362466;
			public const int LacButton = 2131362467;
			public const int AgentButton = 2131362468;
			public const int firstv1Popup = 2131362469;
			public const int PointsTextView = 2131362470;
			public const int InfoButton = 2131362471;
			public const int Infos_modal = 2131362472;
			public const int Map_Sliding_Menu = 2131362473;
			public const int endgame_modal = 2131362474;
			public const int HelmetImageView = 2131362475;
			public const int profileListView = 2131362476;
			public const int profilePointsLabel = 2131362477;
			public const int endGame = 2131362478;
			public const int subContainer = 2131362479;
			public const int instagramSubButton = 2131362480;
			public const int subDescription = 2131362481;
			public const int instagramLayout = 2131362482;
			public const int subInstagramNicknameLabel = 2131362483;
			public const int cardDetailImgView = 2131362484;
			public const int eventDetailUrlButton = 2131362485;
			public const int eventDetailDateLabel = 2131362486;
			public const int eventDetailImgView = 2131362487;
			public const int v1PopupContent = 2131362488;
			public const int infosEndGameTitle = 2131362489;
			public const int infosEndGameContent = 2131362490;
			public const int endGameInfosDismissButton = 2131362491;
			public const int tabRecoAppButton = 2131362492;
			
			static Id()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id()
			{
			}
		}

		public class Integer
		{
			public const int abc_config_activityDefaultDur = 2131427328;

			public const int abc_config_activityShortDur = 2131427329;

			public const int app_bar_elevation_anim_duration = 2131427330;

			public const int bottom_sheet_slide_duration = 2131427331;

			public const int cancel_button_image_alpha = 2131427332;

			public const int config_tooltipAnimTime = 2131427333;

			public const int design_snackbar_text_max_lines = 2131427334;

			public const int design_tab_indicator_anim_duration_ms = 2131427335;

			public const int google_play_services_version = 2131427336;

			public const int hide_password_duration = 2131427337;

			public const int item_columns = 2131427338;

			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427339;

			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427340;

			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427341;

			public const int mr_update_routes_delay_ms = 2131427342;

			public const int mtrl_btn_anim_delay_ms = 2131427343;

			public const int mtrl_btn_anim_duration_ms = 2131427344;

			public const int mtrl_chip_anim_duration = 2131427345;

			public const int mtrl_tab_indicator_anim_duration_ms = 2131427346;

			public const int show_password_duration = 2131427347;

			public const int status_bar_notification_info_maxnum = 2131427348;
			
			static Integer()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer()
			{
			}
		}

		public class Interpolator
		{
			public const int mr_fast_out_slow_in = 2131492864;

			public const int mr_linear_out_slow_in = 2131492865;

			public const int mtrl_fast_out_linear_in = 2131492866;

			public const int mtrl_fast_out_slow_in = 2131492867;

			public const int mtrl_linear = 2131492868;

			public const int mtrl_linear_out_slow_in = 2131492869;
			
			static Interpolator()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Interpolator()
			{
			}
		}

		public class Animation
		{
			public const int pop_in_left = 2130771968;
			public const int pop_out_right = 2130771969;
			public const int pop_in_right = 2130771970;
			public const int pop_out_left = 2130771971;
			public const int slide_out = 2130771972;
			public const int slide_in_left = 2130771973;
			public const int smooth_appear = 2130771974;
			public const int smooth_disappear = 2130771975;
		}

		public class Animator
		{
			public const int out_animation = 2130837504;
			public const int in_animation = 2130837505;
			public const int fadein_animation = 2130837506;
			public const int fadeout_animation = 2130837507;
		}

		public class Array
		{
			public const int cantons = 2130903040;
		}

		public class Color
		{
			public const int green_color = 2131099648;
			public const int darkBlue = 2131099649;
			public const int darkGrey = 2131099650;
			public const int lornerenGreen = 2131099651;
			public const int lornerenBlack = 2131099652;
			public const int lightGrayText = 2131099653;
		}

		public class Drawable
		{
			public const int LornerenSplash = 2131230720;
			public const int AppModelSubmitSelected = 2131230721;
			public const int notFavorizeButtonPng = 2131230722;
			public const int bottom_selected_background = 2131230723;
			public const int card_like_completed = 2131230724;
			public const int card_like_btn = 2131230725;
			public const int SquareEdit = 2131230726;
			public const int edittext_shape = 2131230727;
			public const int field_default = 2131230728;
			public const int SquareSelected = 2131230729;
			public const int loading_pic = 2131230730;
			public const int helmet_1 = 2131230731;
			public const int helmet_2 = 2131230732;
			public const int helmet_3 = 2131230733;
			public const int helmet_4 = 2131230734;
			public const int helmet_5 = 2131230735;
			public const int profile_bg_1 = 2131230736;
			public const int profile_bg_2 = 2131230737;
			public const int profile_bg_3 = 2131230738;
			public const int profile_bg_4 = 2131230739;
			public const int profile_bg_5 = 2131230740;
			public const int rounded_checkbox_on = 2131230741;
			public const int rounded_checkbox_off = 2131230742;
			public const int sliding_button_selected = 2131230743;
		}

		public class Style
		{
			public const int MaterialThemeDialog = 2131886080;
			public const int BridaVoTheme = 2131886081;
			public const int MyDialogTheme = 2131886082;
			public const int MyAlertTheme = 2131886083;
			public const int LornerenAlertDialog = 2131886084;
			public const int Dialog = 2131886085;
			public const int LornerenDialog = 2131886086;
		}
	}
}
#pragma warning restore 1591
