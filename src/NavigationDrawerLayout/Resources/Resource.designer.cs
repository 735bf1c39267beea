#pragma warning disable 1591

namespace NavigationDrawerLayout {
	
	
    public partial class Resource {
        
        public class Drawable {
            
            public const int buyer_notifications_icon = 2131230720;
            
            public const int ic_launcher = 2131230721;
            
            public const int potatoicon = 2131230722;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Integer {
            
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
            
            public const int mtrl_btn_anim_delay_ms = 2131427338;
            
            public const int mtrl_btn_anim_duration_ms = 2131427339;
            
            public const int mtrl_chip_anim_duration = 2131427340;
            
            public const int mtrl_tab_indicator_anim_duration_ms = 2131427341;
            
            public const int show_password_duration = 2131427342;
            
            public const int status_bar_notification_info_maxnum = 2131427343;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public class Interpolator {
            
            public const int mtrl_fast_out_linear_in = 2131492864;
            
            public const int mtrl_fast_out_slow_in = 2131492865;
            
            public const int mtrl_linear = 2131492866;
            
            public const int mtrl_linear_out_slow_in = 2131492867;
            
            static Interpolator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Interpolator() {
            }
        }
        
        public class Layout {
            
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
            
            public const int AboutUsPage = 2131558428;
            
            public const int activity_address_page = 2131558429;
            
            public const int activity_main = 2131558430;
            
            public const int activity_market_trend = 2131558431;
            
            public const int activity_mobile_registration = 2131558432;
            
            public const int activity_phone_number_registration = 2131558433;
            
            public const int activity_showpaymentdetails = 2131558434;
            
            public const int activity_unitwise_capacity_loading = 2131558435;
            
            public const int activity_unitwise_loading_unloading = 2131558436;
            
            public const int activity_userdetails_page = 2131558437;
            
            public const int AgentmakePaymentListRow = 2131558438;
            
            public const int AgentPaymentList = 2131558439;
            
            public const int AgentSmsPaymentListRow = 2131558440;
            
            public const int AgentSmsPaymentrow = 2131558441;
            
            public const int AllIndiaMarketRatePage = 2131558442;
            
            public const int app_bar_main = 2131558443;
            
            public const int Attendance = 2131558444;
            
            public const int AttendanceRowView = 2131558445;
            
            public const int AttendenceListRow = 2131558446;
            
            public const int BottomTabLayout = 2131558447;
            
            public const int browser_actions_context_menu_page = 2131558448;
            
            public const int browser_actions_context_menu_row = 2131558449;
            
            public const int BusinessProfileDetails = 2131558450;
            
            public const int BusinessProfileListPage = 2131558451;
            
            public const int BusinessProfileListRow = 2131558452;
            
            public const int BusinessProfilePage = 2131558453;
            
            public const int BusinessProfilesSearchPage = 2131558454;
            
            public const int CircularPage = 2131558455;
            
            public const int Commitee = 2131558456;
            
            public const int CommiteeListView = 2131558457;
            
            public const int ComplaintHistory = 2131558458;
            
            public const int ComplaintList_row = 2131558459;
            
            public const int ComplaintPage = 2131558460;
            
            public const int ContactPagelayout = 2131558461;
            
            public const int ContactUsPage = 2131558462;
            
            public const int content_main = 2131558463;
            
            public const int design_bottom_navigation_item = 2131558464;
            
            public const int design_bottom_sheet_dialog = 2131558465;
            
            public const int design_layout_snackbar = 2131558466;
            
            public const int design_layout_snackbar_include = 2131558467;
            
            public const int design_layout_tab_icon = 2131558468;
            
            public const int design_layout_tab_text = 2131558469;
            
            public const int design_menu_item_action_area = 2131558470;
            
            public const int design_navigation_item = 2131558471;
            
            public const int design_navigation_item_header = 2131558472;
            
            public const int design_navigation_item_separator = 2131558473;
            
            public const int design_navigation_item_subheader = 2131558474;
            
            public const int design_navigation_menu = 2131558475;
            
            public const int design_navigation_menu_item = 2131558476;
            
            public const int design_text_input_password_icon = 2131558477;
            
            public const int DialogueFragment = 2131558478;
            
            public const int Feedback = 2131558479;
            
            public const int Fees = 2131558480;
            
            public const int FeesFragment = 2131558481;
            
            public const int FlyoutContent = 2131558482;
            
            public const int Fragment_bannerdetailsPage = 2131558483;
            
            public const int fragment_dialog_AppUpdate = 2131558484;
            
            public const int Fragment_FilterPage = 2131558485;
            
            public const int fragment_paymentdetails = 2131558486;
            
            public const int Fragment_SubscribeMsgPage = 2131558487;
            
            public const int fragment_userhomepage = 2131558488;
            
            public const int GovtOrder = 2131558489;
            
            public const int GovtOrderListView = 2131558490;
            
            public const int GujratLoadingUnloading = 2131558491;
            
            public const int HomeFragment = 2131558492;
            
            public const int HomeFragmentPage = 2131558493;
            
            public const int HomePage = 2131558494;
            
            public const int HomeTitlePage = 2131558495;
            
            public const int KnowledgeCenterListView = 2131558496;
            
            public const int KnowledgeCentre = 2131558497;
            
            public const int LaunchScreen = 2131558498;
            
            public const int layout1 = 2131558499;
            
            public const int layout2 = 2131558500;
            
            public const int layout3 = 2131558501;
            
            public const int layout4 = 2131558502;
            
            public const int LeaveApply = 2131558503;
            
            public const int LeaveBalance = 2131558504;
            
            public const int LeaveBalanceRow = 2131558505;
            
            public const int loading = 2131558506;
            
            public const int loadingimage = 2131558507;
            
            public const int loadingprogress = 2131558508;
            
            public const int LodingUnlodingPage = 2131558509;
            
            public const int Login = 2131558510;
            
            public const int LoginPage = 2131558511;
            
            public const int Main = 2131558512;
            
            public const int MakePayment = 2131558513;
            
            public const int MakePaymentListView = 2131558514;
            
            public const int MakeSinglePersonPayment = 2131558515;
            
            public const int MakeSMSPayment = 2131558516;
            
            public const int MarkSheet = 2131558517;
            
            public const int MarksheetResult = 2131558518;
            
            public const int Meeting = 2131558519;
            
            public const int MeetingList = 2131558520;
            
            public const int MeetingListView = 2131558521;
            
            public const int MemberPaymentReport = 2131558522;
            
            public const int MemberPaymentReportList = 2131558523;
            
            public const int MemberPaymentTypeList = 2131558524;
            
            public const int MemberPaymentTypeListRow = 2131558525;
            
            public const int MerchantDetailsPage = 2131558526;
            
            public const int MerchantListlvl1 = 2131558527;
            
            public const int MerchantListRow = 2131558528;
            
            public const int mtrl_layout_snackbar = 2131558529;
            
            public const int mtrl_layout_snackbar_include = 2131558530;
            
            public const int Nav_header = 2131558531;
            
            public const int nav_header_main = 2131558532;
            
            public const int NewPotatoRate_UnitWise = 2131558533;
            
            public const int Notice = 2131558534;
            
            public const int NoticeListview = 2131558535;
            
            public const int notification_action = 2131558536;
            
            public const int notification_action_tombstone = 2131558537;
            
            public const int notification_media_action = 2131558538;
            
            public const int notification_media_cancel_action = 2131558539;
            
            public const int notification_template_big_media = 2131558540;
            
            public const int notification_template_big_media_custom = 2131558541;
            
            public const int notification_template_big_media_narrow = 2131558542;
            
            public const int notification_template_big_media_narrow_custom = 2131558543;
            
            public const int notification_template_custom_big = 2131558544;
            
            public const int notification_template_icon_group = 2131558545;
            
            public const int notification_template_lines_media = 2131558546;
            
            public const int notification_template_media = 2131558547;
            
            public const int notification_template_media_custom = 2131558548;
            
            public const int notification_template_part_chronometer = 2131558549;
            
            public const int notification_template_part_time = 2131558550;
            
            public const int onesignal_bgimage_notif_layout = 2131558551;
            
            public const int OnlinePaymentlev1Row = 2131558552;
            
            public const int OnlinePaymentlvl1Page = 2131558553;
            
            public const int OtpVerificationPage = 2131558554;
            
            public const int ParentProfileFragment = 2131558555;
            
            public const int PaymentLog = 2131558556;
            
            public const int ProfileFragment = 2131558557;
            
            public const int ProfileFragment2 = 2131558558;
            
            public const int Result = 2131558559;
            
            public const int RootLayout = 2131558560;
            
            public const int row_BusinessProfileList = 2131558561;
            
            public const int row_paymentdetails = 2131558562;
            
            public const int SamplePage = 2131558563;
            
            public const int SelectLanguageActivity = 2131558567;
            
            public const int SelectLanguagePage = 2131558568;
            
            public const int select_dialog_item_material = 2131558564;
            
            public const int select_dialog_multichoice_material = 2131558565;
            
            public const int select_dialog_singlechoice_material = 2131558566;
            
            public const int ShellContent = 2131558569;
            
            public const int SignUpPage = 2131558570;
            
            public const int SingleMakePayment = 2131558571;
            
            public const int SingleNotice = 2131558572;
            
            public const int SingleSMSDailyLog = 2131558573;
            
            public const int SMSDailyRate = 2131558574;
            
            public const int SMSDailyRateListView = 2131558575;
            
            public const int smsreportrow = 2131558576;
            
            public const int SMSTypeList = 2131558577;
            
            public const int SMSTypeListRow = 2131558578;
            
            public const int SMSVerification = 2131558579;
            
            public const int SpinnerItem = 2131558581;
            
            public const int Spinner_Item = 2131558580;
            
            public const int SubscriptionListRow = 2131558582;
            
            public const int support_simple_spinner_dropdown_item = 2131558583;
            
            public const int testweb = 2131558584;
            
            public const int toolbar = 2131558585;
            
            public const int UnitWiseBondPrice = 2131558588;
            
            public const int unit_marketRate = 2131558586;
            
            public const int unit_wise_market_rate_entry_fragment = 2131558587;
            
            public const int UPMarketRate = 2131558589;
            
            public const int UpPriviousRatePage = 2131558590;
            
            public const int UpTodaysRatePage = 2131558591;
            
            public const int UserHomeFragmentPage = 2131558592;
            
            public const int UserOnlinePaymentSubscriptionCategory = 2131558593;
            
            public const int WeatherReport = 2131558594;
            
            public const int WeatherReportPage = 2131558595;
            
            public const int AboutUs = 2131558596;
            
            public const int AddressLayout = 2131558597;
            
            public const int AllIndiaMarketRateLayout = 2131558598;
            
            public const int BannerStyle = 2131558599;
            
            public const int BusinessList = 2131558600;
            
            public const int BusinessListPage = 2131558601;
            
            public const int ComplaintHelpDesk = 2131558602;
            
            public const int ComplaintListItleObjectRow = 2131558603;
            
            public const int DistrictLayout = 2131558604;
            
            public const int FragmentHome = 2131558605;
            
            public const int LanguageChange = 2131558606;
            
            public const int MerchantDetials_layout = 2131558607;
            
            public const int MyProfile = 2131558608;
            
            public const int NewPotatoUnitMarketRate = 2131558609;
            
            public const int Notification = 2131558610;
            
            public const int NotificationDetail_Layout = 2131558611;
            
            public const int OTPLoginActivity = 2131558612;
            
            public const int OnlinePaymentItemObjectRow = 2131558613;
            
            public const int OnlineSubscriptionPaymentactivity = 2131558614;
            
            public const int OpenFileActivity = 2131558615;
            
            public const int PaymentDetailsListItemObjectRow = 2131558616;
            
            public const int PhoneNumberRegistrationActivity = 2131558617;
            
            public const int PreviousRateLayout = 2131558618;
            
            public const int RegisterLayout = 2131558619;
            
            public const int ShowPaymenRecieptLayout = 2131558620;
            
            public const int SubscriptionListItemMasterRow = 2131558621;
            
            public const int UPMarketRate_Layout = 2131558622;
            
            public const int UnitMarketRate_Layout = 2131558623;
            
            public const int UnitWiseBondPrice_Layout = 2131558624;
            
            public const int UpPreviousRate_Layout = 2131558625;
            
            public const int UserListItemObjectRow = 2131558626;
            
            public const int activity_ContactPageDetails = 2131558627;
            
            public const int activity_Contactus = 2131558628;
            
            public const int activity_GetAllCapacityLoading = 2131558629;
            
            public const int activity_GetAllGujratLoadingUnloading = 2131558630;
            
            public const int activity_business_profile = 2131558631;
            
            public const int activity_businessprofiledetails = 2131558632;
            
            public const int activity_circular = 2131558633;
            
            public const int activity_login2 = 2131558634;
            
            public const int activity_marketrend = 2131558635;
            
            public const int dialog_subscribmsg = 2131558636;
            
            public const int lay_Filter = 2131558637;
            
            public const int layout_noticeboard = 2131558638;
            
            public const int merchantlistview = 2131558639;
            
            public const int onlinepaymentview = 2131558640;
            
            public const int paymentdetailsview = 2131558641;
            
            public const int paymentlogview = 2131558642;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Menu {
            
            public const int activity_main_drawer = 2131623936;
            
            public const int Faculty_Menu = 2131623937;
            
            public const int menu_main = 2131623938;
            
            public const int nav_menu = 2131623939;
            
            public const int nav_paid_menu = 2131623940;
            
            public const int nav_staffMenu = 2131623941;
            
            public const int mydrawer = 2131623942;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public class Mipmap {
            
            public const int ic_launcher = 2131689472;
            
            public const int ic_launcher_foreground = 2131689473;
            
            public const int ic_launcher_round = 2131689474;
            
            public const int DormeLinLOGO = 2131689475;
            
            static Mipmap() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Mipmap() {
            }
        }
        
        public class Raw {
            
            public const int consumer_onesignal_keep = 2131755008;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public class String {
            
            public const int abc_action_bar_home_description = 2131820606;
            
            public const int abc_action_bar_up_description = 2131820607;
            
            public const int abc_action_menu_overflow_description = 2131820608;
            
            public const int abc_action_mode_done = 2131820609;
            
            public const int abc_activitychooserview_choose_application = 2131820611;
            
            public const int abc_activity_chooser_view_see_all = 2131820610;
            
            public const int abc_capital_off = 2131820612;
            
            public const int abc_capital_on = 2131820613;
            
            public const int abc_font_family_body_1_material = 2131820614;
            
            public const int abc_font_family_body_2_material = 2131820615;
            
            public const int abc_font_family_button_material = 2131820616;
            
            public const int abc_font_family_caption_material = 2131820617;
            
            public const int abc_font_family_display_1_material = 2131820618;
            
            public const int abc_font_family_display_2_material = 2131820619;
            
            public const int abc_font_family_display_3_material = 2131820620;
            
            public const int abc_font_family_display_4_material = 2131820621;
            
            public const int abc_font_family_headline_material = 2131820622;
            
            public const int abc_font_family_menu_material = 2131820623;
            
            public const int abc_font_family_subhead_material = 2131820624;
            
            public const int abc_font_family_title_material = 2131820625;
            
            public const int abc_menu_alt_shortcut_label = 2131820626;
            
            public const int abc_menu_ctrl_shortcut_label = 2131820627;
            
            public const int abc_menu_delete_shortcut_label = 2131820628;
            
            public const int abc_menu_enter_shortcut_label = 2131820629;
            
            public const int abc_menu_function_shortcut_label = 2131820630;
            
            public const int abc_menu_meta_shortcut_label = 2131820631;
            
            public const int abc_menu_shift_shortcut_label = 2131820632;
            
            public const int abc_menu_space_shortcut_label = 2131820633;
            
            public const int abc_menu_sym_shortcut_label = 2131820634;
            
            public const int abc_prepend_shortcut_label = 2131820635;
            
            public const int abc_searchview_description_clear = 2131820637;
            
            public const int abc_searchview_description_query = 2131820638;
            
            public const int abc_searchview_description_search = 2131820639;
            
            public const int abc_searchview_description_submit = 2131820640;
            
            public const int abc_searchview_description_voice = 2131820641;
            
            public const int abc_search_hint = 2131820636;
            
            public const int abc_shareactionprovider_share_with = 2131820642;
            
            public const int abc_shareactionprovider_share_with_application = 2131820643;
            
            public const int abc_toolbar_collapse_description = 2131820644;
            
            public const int About_Us = 2131820544;
            
            public const int action_settings = 2131820645;
            
            public const int active = 2131820646;
            
            public const int alert_back_msg = 2131820647;
            
            public const int alert_interval_msg = 2131820648;
            
            public const int alert_select_block = 2131820649;
            
            public const int alert_select_daterange = 2131820650;
            
            public const int All_India_Market_Rate = 2131820545;
            
            public const int appbar_scrolling_view_behavior = 2131820653;
            
            public const int ApplicationName = 2131820546;
            
            public const int app_name = 2131820651;
            
            public const int app_rating = 2131820652;
            
            public const int Bond_High_Rate = 2131820547;
            
            public const int Bond_Low_Rate = 2131820548;
            
            public const int bottom_sheet_behavior = 2131820654;
            
            public const int Btn_Hist = 2131820549;
            
            public const int Btn_Post = 2131820550;
            
            public const int btn_search = 2131820655;
            
            public const int btn_skip = 2131820656;
            
            public const int btn_text_next = 2131820657;
            
            public const int btn_update = 2131820658;
            
            public const int BusinessProfile_List = 2131820551;
            
            public const int business_profile = 2131820659;
            
            public const int character_counter_content_description = 2131820660;
            
            public const int character_counter_pattern = 2131820661;
            
            public const int Chat_To_Us = 2131820552;
            
            public const int Chat_Us = 2131820553;
            
            public const int common_google_play_services_enable_button = 2131820662;
            
            public const int common_google_play_services_enable_text = 2131820663;
            
            public const int common_google_play_services_enable_title = 2131820664;
            
            public const int common_google_play_services_install_button = 2131820665;
            
            public const int common_google_play_services_install_text = 2131820666;
            
            public const int common_google_play_services_install_title = 2131820667;
            
            public const int common_google_play_services_notification_channel_name = 2131820668;
            
            public const int common_google_play_services_notification_ticker = 2131820669;
            
            public const int common_google_play_services_unknown_issue = 2131820670;
            
            public const int common_google_play_services_unsupported_text = 2131820671;
            
            public const int common_google_play_services_update_button = 2131820672;
            
            public const int common_google_play_services_update_text = 2131820673;
            
            public const int common_google_play_services_update_title = 2131820674;
            
            public const int common_google_play_services_updating_text = 2131820675;
            
            public const int common_google_play_services_wear_update_text = 2131820676;
            
            public const int common_open_on_phone = 2131820677;
            
            public const int common_signin_button_text = 2131820678;
            
            public const int common_signin_button_text_long = 2131820679;
            
            public const int Complain = 2131820554;
            
            public const int Complaint_Section = 2131820557;
            
            public const int Complain_Type = 2131820555;
            
            public const int Complain_Type_Msg = 2131820556;
            
            public const int confirm = 2131820680;
            
            public const int covid = 2131820681;
            
            public const int Create_Account = 2131820558;
            
            public const int deceased = 2131820682;
            
            public const int default_web_client_id = 2131820683;
            
            public const int drawer_close = 2131820684;
            
            public const int drawer_open = 2131820685;
            
            public const int drying_pkts = 2131820686;
            
            public const int Edit_Bond_High_Rate = 2131820559;
            
            public const int Edit_Bond_Low_Rate = 2131820560;
            
            public const int Edit_Complain_Hint = 2131820561;
            
            public const int Edit_drying_pkts = 2131820566;
            
            public const int Edit_High_Rate = 2131820562;
            
            public const int Edit_Low_Rate = 2131820563;
            
            public const int Edit_PhoneNumber = 2131820564;
            
            public const int edit_Unit = 2131820687;
            
            public const int Edit_UserName = 2131820565;
            
            public const int Edit_validPhoneNumber = 2131820567;
            
            public const int Email_Us = 2131820568;
            
            public const int fab_transformation_scrim_behavior = 2131820688;
            
            public const int fab_transformation_sheet_behavior = 2131820689;
            
            public const int Facebook_Us = 2131820569;
            
            public const int fcm_fallback_notification_channel_label = 2131820690;
            
            public const int free_to_anothercontact = 2131820692;
            
            public const int free_to_AnotherContact = 2131820691;
            
            public const int free_to_contact = 2131820693;
            
            public const int gcm_defaultSenderId = 2131820694;
            
            public const int gcm_fallback_notification_channel_label = 2131820695;
            
            public const int google_api_key = 2131820696;
            
            public const int google_app_id = 2131820697;
            
            public const int google_crash_reporting_api_key = 2131820698;
            
            public const int google_storage_bucket = 2131820699;
            
            public const int gujratloading_Unloadingfull = 2131820700;
            
            public const int Gujrat_Unit_Market_Rate_Entry = 2131820570;
            
            public const int Hello = 2131820571;
            
            public const int hide_bottom_view_on_scroll_behavior = 2131820701;
            
            public const int High_Rate = 2131820572;
            
            public const int Home = 2131820573;
            
            public const int know = 2131820702;
            
            public const int Language_Settings = 2131820574;
            
            public const int library_name = 2131820703;
            
            public const int loading_GujratUnloading = 2131820704;
            
            public const int loading_Unloading = 2131820705;
            
            public const int loading_Unloadingfull = 2131820706;
            
            public const int Low_Rate = 2131820575;
            
            public const int meeting_prompt = 2131820707;
            
            public const int Merchant_List = 2131820576;
            
            public const int message_circular = 2131820708;
            
            public const int Message_Entry_Rate = 2131820577;
            
            public const int mtrl_chip_close_icon_content_description = 2131820709;
            
            public const int my_profile = 2131820710;
            
            public const int navigation_drawer_close = 2131820711;
            
            public const int navigation_drawer_open = 2131820712;
            
            public const int Note_Entry_Rate = 2131820578;
            
            public const int online_payment = 2131820713;
            
            public const int password_toggle_content_description = 2131820714;
            
            public const int path_password_eye = 2131820715;
            
            public const int path_password_eye_mask_strike_through = 2131820716;
            
            public const int path_password_eye_mask_visible = 2131820717;
            
            public const int path_password_strike_through = 2131820718;
            
            public const int project_id = 2131820719;
            
            public const int Radio_Complain = 2131820579;
            
            public const int Radio_FeedBack = 2131820580;
            
            public const int Radio_Technical = 2131820581;
            
            public const int recover = 2131820720;
            
            public const int search_menu_title = 2131820721;
            
            public const int Select_District = 2131820582;
            
            public const int Select_State = 2131820583;
            
            public const int share_app = 2131820722;
            
            public const int Social_Us = 2131820584;
            
            public const int special_event = 2131820723;
            
            public const int Spinner_District = 2131820585;
            
            public const int Spinner_State = 2131820586;
            
            public const int Spinner_Unit = 2131820587;
            
            public const int status_bar_notification_info_overflow = 2131820724;
            
            public const int Subscription_Payment = 2131820588;
            
            public const int support_contact = 2131820725;
            
            public const int Talk_To_Us = 2131820589;
            
            public const int Talk_Us = 2131820590;
            
            public const int text_mobileno = 2131820728;
            
            public const int text_State = 2131820726;
            
            public const int text_UserName = 2131820727;
            
            public const int TodayWeatherReport = 2131820591;
            
            public const int TxtWelcome = 2131820592;
            
            public const int txt_Block = 2131820729;
            
            public const int txt_daterange = 2131820736;
            
            public const int txt_District = 2131820730;
            
            public const int txt_FromDate = 2131820731;
            
            public const int txt_hintFromDate = 2131820737;
            
            public const int txt_hintToDate = 2131820738;
            
            public const int txt_loading_capacity_full_unitwise = 2131820740;
            
            public const int txt_loading_capacity_unitwise = 2131820741;
            
            public const int txt_loading_unloading_full_unitwise = 2131820742;
            
            public const int txt_loading_Unloading_unitwise = 2131820739;
            
            public const int txt_MarketTrend = 2131820732;
            
            public const int txt_newpotato = 2131820743;
            
            public const int txt_paymentdetails = 2131820744;
            
            public const int txt_paymentreceipt = 2131820745;
            
            public const int txt_ToDate = 2131820733;
            
            public const int txt_Unit = 2131820735;
            
            public const int txt_update_body = 2131820746;
            
            public const int txt_update_title = 2131820747;
            
            public const int txt_UP_Market_Rate = 2131820734;
            
            public const int txt_videos = 2131820748;
            
            public const int unitwise_Bondfull = 2131820749;
            
            public const int Unit_Market_Rate_Entry = 2131820598;
            
            public const int Unit_Wise_Bond_Price = 2131820599;
            
            public const int Unit_Wise_Market_Rate = 2131820600;
            
            public const int UP_Market = 2131820593;
            
            public const int UP_Previous = 2131820594;
            
            public const int UP_PreviousFull = 2131820595;
            
            public const int UP_Today = 2131820596;
            
            public const int UP_TodayFull = 2131820597;
            
            public const int warning_notice = 2131820750;
            
            public const int WB_Previous = 2131820601;
            
            public const int WB_PreviousFull = 2131820602;
            
            public const int WB_Today = 2131820603;
            
            public const int WB_TodayFull = 2131820604;
            
            public const int weather_report = 2131820751;
            
            public const int Write_To_Us = 2131820605;
            
            public const int AboutUs = 2131820752;
            
            public const int Aboutus = 2131820753;
            
            public const int Complaint = 2131820754;
            
            public const int Complaints = 2131820755;
            
            public const int HomeText = 2131820756;
            
            public const int MarketRateEntry = 2131820757;
            
            public const int OnlinePayment = 2131820758;
            
            public const int Payment = 2131820759;
            
            public const int Payment_Details = 2131820760;
            
            public const int alert_Rate_Rangetype = 2131820761;
            
            public const int alert_Rate_pleaseselectblock = 2131820762;
            
            public const int alert_mktrend_daterange = 2131820763;
            
            public const int alert_mktrend_fromdate = 2131820764;
            
            public const int alert_mktrend_todate = 2131820765;
            
            public const int app_complainfield = 2131820766;
            
            public const int app_complainthisty = 2131820767;
            
            public const int app_complaintype = 2131820768;
            
            public const int balancetext = 2131820769;
            
            public const int closeDrawer = 2131820770;
            
            public const int errorDistrictChoose = 2131820771;
            
            public const int errorStateChoose = 2131820772;
            
            public const int msgChouseregisterAgain = 2131820773;
            
            public const int openDrawer = 2131820774;
            
            public const int strerrormobileno = 2131820775;
            
            public const int strvalidmobileno = 2131820776;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
