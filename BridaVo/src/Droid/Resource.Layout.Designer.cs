#pragma warning disable 1591

namespace BridaVo.Droid {
	
	
	public partial class Resource {
		
		public class Layout {
			
			// aapt resource value: 0x7f0d0000
			public const int abc_action_bar_title_item = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int abc_action_bar_up_container = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int abc_action_menu_item_layout = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int abc_action_menu_layout = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int abc_action_mode_bar = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int abc_action_mode_close_item_material = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int abc_activity_chooser_view = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int abc_alert_dialog_material = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int abc_alert_dialog_title_material = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int abc_dialog_title_material = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int abc_expanded_menu_layout = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int abc_list_menu_item_icon = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int abc_list_menu_item_layout = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int abc_list_menu_item_radio = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int abc_popup_menu_item_layout = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int abc_screen_content_include = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int abc_screen_simple = 2131558421;
			
			// aapt resource value: 0x7f0d0016
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int abc_screen_toolbar = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int abc_search_view = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int abc_select_dialog_material = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int abc_tooltip = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int autocomplete_alert_layout = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int autocomplete_cell_layout = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int BottomTabLayout = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int browser_actions_context_menu_page = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int browser_actions_context_menu_row = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int canton_layout = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int card_container = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int card_frame = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int card_shadow_layout = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int challenge_card = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int challenge_card_detail = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int challenge_card_validate = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int challenge_list_cell_layout = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int challenges_fragment = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int com_facebook_activity_layout = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int com_facebook_device_auth_dialog_fragment = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int com_facebook_login_fragment = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int com_facebook_smart_device_dialog_fragment = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int com_facebook_tooltip_bubble = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int design_bottom_navigation_item = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int design_bottom_sheet_dialog = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int design_layout_snackbar = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int design_layout_snackbar_include = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int design_layout_tab_icon = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int design_layout_tab_text = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int design_menu_item_action_area = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int design_navigation_item = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int design_navigation_item_header = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int design_navigation_item_separator = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int design_navigation_item_subheader = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int design_navigation_menu = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int design_navigation_menu_item = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int design_text_input_password_icon = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int event_card = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int event_card_detail = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int event_card_validate = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int event_list_cell_layout = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int events_fragment = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int firstv1_popup_layout = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int FlyoutContent = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int group_creation_layout = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int group_detail_cell_list_layout = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int group_detail_layout = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int groups_fragment = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int groups_list_cell_layout = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int header_title_cell = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int infos_challenges = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int infos_endgame = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int infos_events = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int infos_groups = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int loading = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int loadingimage = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int loadingprogress = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int login_layout = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int main = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int map_fragment = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int messenger_button_send_blue_large = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int messenger_button_send_blue_round = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int messenger_button_send_blue_small = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int messenger_button_send_white_large = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int messenger_button_send_white_round = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int messenger_button_send_white_small = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int mr_cast_dialog = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int mr_cast_group_item = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int mr_cast_group_volume_item = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int mr_cast_media_metadata = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int mr_cast_route_item = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int mr_chooser_dialog = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int mr_chooser_list_item = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int mr_controller_material_dialog_b = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int mr_controller_volume_item = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int mr_dialog_header_item = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int mr_picker_dialog = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int mr_picker_route_item = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int mr_playback_control = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int mr_volume_control = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int mtrl_layout_snackbar = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int mtrl_layout_snackbar_include = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int my_profile_cell_layout = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int my_profile_fragment_layout = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int notification_action = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int notification_action_tombstone = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int notification_cell_layout = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int notification_media_action = 2131558511;
			
			// aapt resource value: 0x7f0d0070
			public const int notification_media_cancel_action = 2131558512;
			
			// aapt resource value: 0x7f0d0071
			public const int notification_template_big_media = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int notification_template_big_media_custom = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int notification_template_big_media_narrow = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int notification_template_big_media_narrow_custom = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int notification_template_custom_big = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int notification_template_icon_group = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int notification_template_lines_media = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int notification_template_media = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int notification_template_media_custom = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int notification_template_part_chronometer = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int notification_template_part_time = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int notifications_buttons_layout = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int overlay_left = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int overlay_right = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int overlay_top = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int register_user_layout = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int RootLayout = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int rules_layout = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int select_dialog_item_material = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int select_dialog_multichoice_material = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int select_dialog_singlechoice_material = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int select_profile_layout = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int select_profile_view_item_layout = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int settings_layout = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int ShellContent = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int standing_cell_layout = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int standing_separator = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int support_simple_spinner_dropdown_item = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int tab_group_creation = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int tab_group_layout = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int tab_history_layout = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int toolbar = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int tutorial_item1_layout = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int tutorial_item2_layout = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int tutorial_item3_layout = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int tutorial_layout = 2131558548;
			public const int LoginActivity = 2131558549;
			public const int RegisterActivity = 2131558550;
			public const int SelectProfile = 2131558551;
			public const int Tutorial = 2131558552;
			public const int challengeCardLayout = 2131558553;
			public const int ChallengeListItem = 2131558554;
			public const int EventCardLayout = 2131558555;
			public const int GroupDetailListItem = 2131558556;
			public const int GroupListItem = 2131558557;
			public const int profileTitleTable = 2131558558;
			public const int profileStandingTable = 2131558559;
			public const int profileStandingSeparatorTable = 2131558560;
			public const int profileListTable = 2131558561;
			public const int SelectProfileItem = 2131558562;
			public const int TutorialScreenItem = 2131558563;
			public const int TutorialScreenItem2 = 2131558564;
			public const int TutorialScreenItem3 = 2131558565;
			public const int challenges_layout = 2131558566;
			public const int eventsListFragment = 2131558567;
			public const int group_creation = 2131558568;
			public const int group_detail = 2131558569;
			public const int GroupsFragment = 2131558570;
			public const int MapPageLayout = 2131558571;
			public const int myProfilFragment = 2131558572;
			public const int settings = 2131558573;
			public const int sliding_buttons_layout = 2131558574;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int bottom_navigation_main = 2131623936;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0f0000
			public const int Icon = 2131689472;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f100000
			public const int style_json = 2131755008;
			public const int standard_style = 2131755009;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f110000
			public const int abc_action_bar_home_description = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int abc_action_bar_up_description = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int abc_action_menu_overflow_description = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int abc_action_mode_done = 2131820547;
			
			// aapt resource value: 0x7f110004
			public const int abc_activity_chooser_view_see_all = 2131820548;
			
			// aapt resource value: 0x7f110005
			public const int abc_activitychooserview_choose_application = 2131820549;
			
			// aapt resource value: 0x7f110006
			public const int abc_capital_off = 2131820550;
			
			// aapt resource value: 0x7f110007
			public const int abc_capital_on = 2131820551;
			
			// aapt resource value: 0x7f110008
			public const int abc_font_family_body_1_material = 2131820552;
			
			// aapt resource value: 0x7f110009
			public const int abc_font_family_body_2_material = 2131820553;
			
			// aapt resource value: 0x7f11000a
			public const int abc_font_family_button_material = 2131820554;
			
			// aapt resource value: 0x7f11000b
			public const int abc_font_family_caption_material = 2131820555;
			
			// aapt resource value: 0x7f11000c
			public const int abc_font_family_display_1_material = 2131820556;
			
			// aapt resource value: 0x7f11000d
			public const int abc_font_family_display_2_material = 2131820557;
			
			// aapt resource value: 0x7f11000e
			public const int abc_font_family_display_3_material = 2131820558;
			
			// aapt resource value: 0x7f11000f
			public const int abc_font_family_display_4_material = 2131820559;
			
			// aapt resource value: 0x7f110010
			public const int abc_font_family_headline_material = 2131820560;
			
			// aapt resource value: 0x7f110011
			public const int abc_font_family_menu_material = 2131820561;
			
			// aapt resource value: 0x7f110012
			public const int abc_font_family_subhead_material = 2131820562;
			
			// aapt resource value: 0x7f110013
			public const int abc_font_family_title_material = 2131820563;
			
			// aapt resource value: 0x7f110014
			public const int abc_menu_alt_shortcut_label = 2131820564;
			
			// aapt resource value: 0x7f110015
			public const int abc_menu_ctrl_shortcut_label = 2131820565;
			
			// aapt resource value: 0x7f110016
			public const int abc_menu_delete_shortcut_label = 2131820566;
			
			// aapt resource value: 0x7f110017
			public const int abc_menu_enter_shortcut_label = 2131820567;
			
			// aapt resource value: 0x7f110018
			public const int abc_menu_function_shortcut_label = 2131820568;
			
			// aapt resource value: 0x7f110019
			public const int abc_menu_meta_shortcut_label = 2131820569;
			
			// aapt resource value: 0x7f11001a
			public const int abc_menu_shift_shortcut_label = 2131820570;
			
			// aapt resource value: 0x7f11001b
			public const int abc_menu_space_shortcut_label = 2131820571;
			
			// aapt resource value: 0x7f11001c
			public const int abc_menu_sym_shortcut_label = 2131820572;
			
			// aapt resource value: 0x7f11001d
			public const int abc_prepend_shortcut_label = 2131820573;
			
			// aapt resource value: 0x7f11001e
			public const int abc_search_hint = 2131820574;
			
			// aapt resource value: 0x7f11001f
			public const int abc_searchview_description_clear = 2131820575;
			
			// aapt resource value: 0x7f110020
			public const int abc_searchview_description_query = 2131820576;
			
			// aapt resource value: 0x7f110021
			public const int abc_searchview_description_search = 2131820577;
			
			// aapt resource value: 0x7f110022
			public const int abc_searchview_description_submit = 2131820578;
			
			// aapt resource value: 0x7f110023
			public const int abc_searchview_description_voice = 2131820579;
			
			// aapt resource value: 0x7f110024
			public const int abc_shareactionprovider_share_with = 2131820580;
			
			// aapt resource value: 0x7f110025
			public const int abc_shareactionprovider_share_with_application = 2131820581;
			
			// aapt resource value: 0x7f110026
			public const int abc_toolbar_collapse_description = 2131820582;
			
			// aapt resource value: 0x7f110027
			public const int app_id = 2131820583;
			
			// aapt resource value: 0x7f110028
			public const int app_name = 2131820584;
			
			// aapt resource value: 0x7f110029
			public const int appbar_scrolling_view_behavior = 2131820585;
			
			// aapt resource value: 0x7f11002a
			public const int bottom_sheet_behavior = 2131820586;
			
			// aapt resource value: 0x7f11002b
			public const int character_counter_content_description = 2131820587;
			
			// aapt resource value: 0x7f11002c
			public const int character_counter_pattern = 2131820588;
			
			// aapt resource value: 0x7f11002d
			public const int com_facebook_device_auth_instructions = 2131820589;
			
			// aapt resource value: 0x7f11002e
			public const int com_facebook_image_download_unknown_error = 2131820590;
			
			// aapt resource value: 0x7f11002f
			public const int com_facebook_internet_permission_error_message = 2131820591;
			
			// aapt resource value: 0x7f110030
			public const int com_facebook_internet_permission_error_title = 2131820592;
			
			// aapt resource value: 0x7f110031
			public const int com_facebook_like_button_liked = 2131820593;
			
			// aapt resource value: 0x7f110032
			public const int com_facebook_like_button_not_liked = 2131820594;
			
			// aapt resource value: 0x7f110033
			public const int com_facebook_loading = 2131820595;
			
			// aapt resource value: 0x7f110034
			public const int com_facebook_loginview_cancel_action = 2131820596;
			
			// aapt resource value: 0x7f110035
			public const int com_facebook_loginview_log_in_button = 2131820597;
			
			// aapt resource value: 0x7f110036
			public const int com_facebook_loginview_log_in_button_continue = 2131820598;
			
			// aapt resource value: 0x7f110037
			public const int com_facebook_loginview_log_in_button_long = 2131820599;
			
			// aapt resource value: 0x7f110038
			public const int com_facebook_loginview_log_out_action = 2131820600;
			
			// aapt resource value: 0x7f110039
			public const int com_facebook_loginview_log_out_button = 2131820601;
			
			// aapt resource value: 0x7f11003a
			public const int com_facebook_loginview_logged_in_as = 2131820602;
			
			// aapt resource value: 0x7f11003b
			public const int com_facebook_loginview_logged_in_using_facebook = 2131820603;
			
			// aapt resource value: 0x7f11003c
			public const int com_facebook_send_button_text = 2131820604;
			
			// aapt resource value: 0x7f11003d
			public const int com_facebook_share_button_text = 2131820605;
			
			// aapt resource value: 0x7f11003e
			public const int com_facebook_smart_device_instructions = 2131820606;
			
			// aapt resource value: 0x7f11003f
			public const int com_facebook_smart_device_instructions_or = 2131820607;
			
			// aapt resource value: 0x7f110040
			public const int com_facebook_smart_login_confirmation_cancel = 2131820608;
			
			// aapt resource value: 0x7f110041
			public const int com_facebook_smart_login_confirmation_continue_as = 2131820609;
			
			// aapt resource value: 0x7f110042
			public const int com_facebook_smart_login_confirmation_title = 2131820610;
			
			// aapt resource value: 0x7f110043
			public const int com_facebook_tooltip_default = 2131820611;
			
			// aapt resource value: 0x7f110044
			public const int common_google_play_services_enable_button = 2131820612;
			
			// aapt resource value: 0x7f110045
			public const int common_google_play_services_enable_text = 2131820613;
			
			// aapt resource value: 0x7f110046
			public const int common_google_play_services_enable_title = 2131820614;
			
			// aapt resource value: 0x7f110047
			public const int common_google_play_services_install_button = 2131820615;
			
			// aapt resource value: 0x7f110048
			public const int common_google_play_services_install_text = 2131820616;
			
			// aapt resource value: 0x7f110049
			public const int common_google_play_services_install_title = 2131820617;
			
			// aapt resource value: 0x7f11004a
			public const int common_google_play_services_notification_channel_name = 2131820618;
			
			// aapt resource value: 0x7f11004b
			public const int common_google_play_services_notification_ticker = 2131820619;
			
			// aapt resource value: 0x7f11004c
			public const int common_google_play_services_unknown_issue = 2131820620;
			
			// aapt resource value: 0x7f11004d
			public const int common_google_play_services_unsupported_text = 2131820621;
			
			// aapt resource value: 0x7f11004e
			public const int common_google_play_services_update_button = 2131820622;
			
			// aapt resource value: 0x7f11004f
			public const int common_google_play_services_update_text = 2131820623;
			
			// aapt resource value: 0x7f110050
			public const int common_google_play_services_update_title = 2131820624;
			
			// aapt resource value: 0x7f110051
			public const int common_google_play_services_updating_text = 2131820625;
			
			// aapt resource value: 0x7f110052
			public const int common_google_play_services_wear_update_text = 2131820626;
			
			// aapt resource value: 0x7f110053
			public const int common_open_on_phone = 2131820627;
			
			// aapt resource value: 0x7f110054
			public const int common_signin_button_text = 2131820628;
			
			// aapt resource value: 0x7f110055
			public const int common_signin_button_text_long = 2131820629;
			
			// aapt resource value: 0x7f110056
			public const int default_web_client_id = 2131820630;
			
			// aapt resource value: 0x7f110057
			public const int fab_transformation_scrim_behavior = 2131820631;
			
			// aapt resource value: 0x7f110058
			public const int fab_transformation_sheet_behavior = 2131820632;
			
			// aapt resource value: 0x7f110059
			public const int fb_login_protocol_scheme = 2131820633;
			
			// aapt resource value: 0x7f11005a
			public const int fcm_fallback_notification_channel_label = 2131820634;
			
			// aapt resource value: 0x7f11005b
			public const int firebase_database_url = 2131820635;
			
			// aapt resource value: 0x7f11005c
			public const int fragment1 = 2131820636;
			
			// aapt resource value: 0x7f11005d
			public const int fragment2 = 2131820637;
			
			// aapt resource value: 0x7f11005e
			public const int fragment3 = 2131820638;
			
			// aapt resource value: 0x7f11005f
			public const int gcm_defaultSenderId = 2131820639;
			
			// aapt resource value: 0x7f110060
			public const int google_api_key = 2131820640;
			
			// aapt resource value: 0x7f110061
			public const int google_app_id = 2131820641;
			
			// aapt resource value: 0x7f110062
			public const int google_crash_reporting_api_key = 2131820642;
			
			// aapt resource value: 0x7f110063
			public const int google_storage_bucket = 2131820643;
			
			// aapt resource value: 0x7f110064
			public const int hide_bottom_view_on_scroll_behavior = 2131820644;
			
			// aapt resource value: 0x7f110065
			public const int library_name = 2131820645;
			
			// aapt resource value: 0x7f110066
			public const int messenger_send_button_text = 2131820646;
			
			// aapt resource value: 0x7f110067
			public const int models_prompt = 2131820647;
			
			// aapt resource value: 0x7f110068
			public const int mr_button_content_description = 2131820648;
			
			// aapt resource value: 0x7f110069
			public const int mr_cast_button_connected = 2131820649;
			
			// aapt resource value: 0x7f11006a
			public const int mr_cast_button_connecting = 2131820650;
			
			// aapt resource value: 0x7f11006b
			public const int mr_cast_button_disconnected = 2131820651;
			
			// aapt resource value: 0x7f11006c
			public const int mr_cast_dialog_title_view_placeholder = 2131820652;
			
			// aapt resource value: 0x7f11006d
			public const int mr_chooser_searching = 2131820653;
			
			// aapt resource value: 0x7f11006e
			public const int mr_chooser_title = 2131820654;
			
			// aapt resource value: 0x7f11006f
			public const int mr_controller_album_art = 2131820655;
			
			// aapt resource value: 0x7f110070
			public const int mr_controller_casting_screen = 2131820656;
			
			// aapt resource value: 0x7f110071
			public const int mr_controller_close_description = 2131820657;
			
			// aapt resource value: 0x7f110072
			public const int mr_controller_collapse_group = 2131820658;
			
			// aapt resource value: 0x7f110073
			public const int mr_controller_disconnect = 2131820659;
			
			// aapt resource value: 0x7f110074
			public const int mr_controller_expand_group = 2131820660;
			
			// aapt resource value: 0x7f110075
			public const int mr_controller_no_info_available = 2131820661;
			
			// aapt resource value: 0x7f110076
			public const int mr_controller_no_media_selected = 2131820662;
			
			// aapt resource value: 0x7f110077
			public const int mr_controller_pause = 2131820663;
			
			// aapt resource value: 0x7f110078
			public const int mr_controller_play = 2131820664;
			
			// aapt resource value: 0x7f110079
			public const int mr_controller_stop = 2131820665;
			
			// aapt resource value: 0x7f11007a
			public const int mr_controller_stop_casting = 2131820666;
			
			// aapt resource value: 0x7f11007b
			public const int mr_controller_volume_slider = 2131820667;
			
			// aapt resource value: 0x7f11007c
			public const int mr_dialog_device_header = 2131820668;
			
			// aapt resource value: 0x7f11007d
			public const int mr_dialog_route_header = 2131820669;
			
			// aapt resource value: 0x7f11007e
			public const int mr_system_route_name = 2131820670;
			
			// aapt resource value: 0x7f11007f
			public const int mr_user_route_category_name = 2131820671;
			
			// aapt resource value: 0x7f110080
			public const int mtrl_chip_close_icon_content_description = 2131820672;
			
			// aapt resource value: 0x7f110081
			public const int overflow_tab_title = 2131820673;
			
			// aapt resource value: 0x7f110082
			public const int package_id = 2131820674;
			
			// aapt resource value: 0x7f110083
			public const int password_toggle_content_description = 2131820675;
			
			// aapt resource value: 0x7f110084
			public const int path_password_eye = 2131820676;
			
			// aapt resource value: 0x7f110085
			public const int path_password_eye_mask_strike_through = 2131820677;
			
			// aapt resource value: 0x7f110086
			public const int path_password_eye_mask_visible = 2131820678;
			
			// aapt resource value: 0x7f110087
			public const int path_password_strike_through = 2131820679;
			
			// aapt resource value: 0x7f110088
			public const int project_id = 2131820680;
			
			// aapt resource value: 0x7f110089
			public const int register_title = 2131820681;
			
			// aapt resource value: 0x7f11008a
			public const int search_menu_title = 2131820682;
			
			// aapt resource value: 0x7f11008b
			public const int status_bar_notification_info_overflow = 2131820683;
			
			// aapt resource value: 0x7f11008c
			public const int tab1_title = 2131820684;
			
			// aapt resource value: 0x7f11008d
			public const int tab2_title = 2131820685;
			
			// aapt resource value: 0x7f11008e
			public const int tab3_title = 2131820686;
			
			// aapt resource value: 0x7f11008f
			public const int terms = 2131820687;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
