/*
 * Holds the application's shared state in one lazily created instance that the rest of the app
 * reads and fills. The access token and the challenge and event version numbers are not kept in
 * fields: they are read from and written to the platform settings store on each access. The query
 * helpers work on the in-memory Challenges and Events lists, which must be assigned before those
 * helpers are called. Challenge queries share one filter routine that applies a status test, then
 * an optional category and canton match. Event queries share another that tests each event against
 * one captured moment and sorts the result.
 */
using System;
namespace BridaVo.services
{
	public class AppModel
	{
		// singleton pattern
		private static AppModel instance;
		public delegate void Del(string message);
		// settings
		private static Plugin.Settings.Abstractions.ISettings AppSettings{get { return Plugin.Settings.CrossSettings.Current; }}

		// global application states		
		public ClientInfo ClientInfo {get; set;}
		public Language CurrentLanguage { get; set; }
		public vo.UserVO CurrentUser { get; internal set; }
		/// <summary>
		/// Groups and Categories start as empty lists, while the other list properties stay null
		/// until assigned.
		/// </summary>
		public System.Collections.Generic.List<vo.UserVO> AllUsers { get; internal set; }
		public System.Collections.Generic.List<vo.UserVO> Standing{ get; internal set;}
		public System.Collections.Generic.List<vo.GroupVO> Groups{ get; internal set;} = new System.Collections.Generic.List<vo.GroupVO>();
		public vo.GroupVO CurrentGroupDetail { get; internal set; }
		public vo.GroupVO LastGroupCreated{ get; internal set;}
		public vo.GroupVO CurrentEditedGroup{ get; set; }
		public string CurrentErrorMsg { get; internal set; } = "";
		public System.Collections.Generic.List<vo.CategoryVO> Categories { get; internal set; } = new System.Collections.Generic.List<vo.CategoryVO>();
		public System.Collections.Generic.List<vo.ChallengeVO> Challenges { get; internal set; }
		public System.Collections.Generic.List<vo.EventVO> Events { get; internal set; }
		public System.Collections.Generic.List<vo.ModelVO> AutoTypeList{ get; internal set;}
		public System.Collections.Generic.List<vo.NotificationVO> ActiveNotifications { get; internal set; }
		public System.Collections.Generic.List<vo.NotificationVO> HistoryNotifications { get; internal set; }
		/// <summary>
		/// Backed by the "app_token" settings key, so it survives restarts; an unset key yields an
		/// empty string.
		/// </summary>
		public string AccessToken {
			get{ return AppSettings.GetValueOrDefault ("app_token", string.Empty); }
			internal set{ AppSettings.AddOrUpdateValue ("app_token", value); }
		}

		// temporary state for social sign up/sign in
		public ExternalLoginInfo ExternalLoginInfo { get; set; }

		// important constant
		public string[] HelmetImageIds{get{return new string[]{"helmet_1","helmet_2","helmet_3","helmet_4","helmet_5"};}}
		/// <summary>
		/// Each read builds a new array, so a caller changing its copy does not affect later reads.
		/// </summary>
		public string[] SelectProfileBgIds{get{return new string[]{"profile_bg_1","profile_bg_2","profile_bg_3","profile_bg_4","profile_bg_5"};}}
		/// <summary>
		/// Defaults to 0 when nothing has been stored under "challenges_version".
		/// </summary>
		public float VersionNumberChallenges{
			get{ return AppSettings.GetValueOrDefault ("challenges_version", 0f); }
			internal set{ AppSettings.AddOrUpdateValue ("challenges_version",value); }
		}
		public float VersionNumberEvents{
			get{ return AppSettings.GetValueOrDefault ("events_version", 0f); }
			internal set{ AppSettings.AddOrUpdateValue ("events_version",value); }
		}

		private AppModel ()
		{
		}

		/// <summary>
		/// The instance is created on first access and the same one is returned afterwards.
		/// </summary>
		public static AppModel Instance {
			get {
				if (instance == null) {
					instance = new AppModel ();
				}
				return instance;
			}
		}

		public System.Collections.Generic.List<string> GetAllUsersAsStrings(){
			return System.Linq.Enumerable.ToList (System.Linq.Enumerable.Select(AllUsers,u => u.Nickname));		
		}

		public System.Collections.Generic.List<string> GetCategoriesTitleList(){
			// Each category id is turned into a translation key, for example Id 3 becomes
			// "cat_3_label".
			return System.Linq.Enumerable.ToList (System.Linq.Enumerable.Select(Categories,c => I18NPortable.Extensions.Translate("cat_"+c.Id+"_label")));		
		}

		public System.Collections.Generic.List<vo.EventVO>GetActiveEvents(){
			return this.GetFilteredEvents(delegate(vo.EventVO e,DateTime dt) {
				// An event ending exactly now gives 0 minutes and still counts as active; one that
				// ended 5 minutes ago gives -5 and goes to GetPastEvents.
				return (e.EndDateTime - dt).TotalMinutes >= 0.0;
			});
		}

		public System.Collections.Generic.List<vo.EventVO>GetPastEvents(){
			return this.GetFilteredEvents(delegate(vo.EventVO e,DateTime dt) {
				return (e.EndDateTime - dt).TotalMinutes < 0.0;
			});
		}

		public System.Collections.Generic.List<vo.ChallengeVO>GetNormalChallenges(
			string type,
			string canton
		)
		{
			return this.GetFilteredChallenges (
				type,
				canton,
				delegate(vo.ChallengeVO c) {
					// Excluding both "validate" and "favorite" means the normal, validate and
					// favorite queries split the challenges into three lists with no overlap for
					// the same type and canton.
					return (!(c.Status == "validate")) && (!(c.Status == "favorite"));
				}
			);
		}

		public System.Collections.Generic.List<vo.ChallengeVO>GetValidateChallenges(
			string type,
			string canton
		)
		{
			return this.GetFilteredChallenges (
				type,
				canton,
				delegate(vo.ChallengeVO c) {
					return c.Status == "validate";
				}
			);
		}

		public System.Collections.Generic.List<vo.ChallengeVO>GetFavoriteChallenges(
			string type,
			string canton
		)
		{
			return this.GetFilteredChallenges (
					type,
					canton,
					delegate(vo.ChallengeVO c) {
						return c.Status == "favorite";
					}
				);
		}

		public System.Collections.Generic.List<string> GetCantonList(){
			System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
			l.Add ("AG");
			l.Add ("AI");
			l.Add ("AR");
			l.Add ("BE");
			l.Add ("BL");
			l.Add ("BS");
			l.Add ("FR");
			l.Add ("GE");
			l.Add ("GL");
			l.Add ("GR");
			l.Add ("JU");
			l.Add ("LU");
			l.Add ("NE");
			l.Add ("NW");
			l.Add ("OW");
			l.Add ("SG");
			l.Add ("SH");
			l.Add ("SO");
			l.Add ("SZ");
			l.Add ("TG");
			l.Add ("TI");
			l.Add ("UR");
			l.Add ("VD");
			l.Add ("VS");
			l.Add ("ZG");
			l.Add ("ZH");
			return l;
		}

		/// <summary>
		/// Only the translated labels for categories 1 and 2 are listed, regardless of what
		/// Categories holds.
		/// </summary>
		public System.Collections.Generic.List<string> GetTypeList(){
			System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
			l.Add (I18NPortable.Extensions.Translate("cat_1_label"));
			l.Add (I18NPortable.Extensions.Translate("cat_2_label"));
			return l;
		}

		/// <summary>
		/// Levels 0 to 5 map to their own label; any other value, such as 7 or -1, falls back to
		/// the level 0 label.
		/// </summary>
		public string GetLvlTitle(int lvl){
			string str;
			switch (lvl) {
				case 0:
					str = I18NPortable.Extensions.Translate ("lvl0_label");
					break;
				case 1:
					str = I18NPortable.Extensions.Translate ("lvl1_label");
					break;
				case 2:
					str = I18NPortable.Extensions.Translate ("lvl2_label");
					break;
				case 3:
					str = I18NPortable.Extensions.Translate ("lvl3_label");
					break;
				case 4:
					str = I18NPortable.Extensions.Translate ("lvl4_label");
					break;
				case 5:
					str = I18NPortable.Extensions.Translate ("lvl5_label");
					break;
				default:
					str = I18NPortable.Extensions.Translate ("lvl0_label");
					break;
			}
			return str;
		}

		public void FlushChallengesCache ()
		{
			// Storing null under "challenges_json" clears the cached challenge JSON.
			AppSettings.AddOrUpdateValue ("challenges_json", (string)null);

		}

		public void FlushEventCache ()
		{
			AppSettings.AddOrUpdateValue ("events_json", (string)null);
		}

		private System.Collections.Generic.List<vo.ChallengeVO> GetFilteredChallenges (
			string type,
			string canton,
			System.Func<vo.ChallengeVO, bool> evaluator
		)
		{
			System.Collections.Generic.List<vo.ChallengeVO> list = new System.Collections.Generic.List<vo.ChallengeVO> ();
			foreach (vo.ChallengeVO c in Challenges) {
				if (evaluator (c)) {
					// The type is compared with the lowercased CategoryId as given, so only a
					// lowercase type can match; a null or empty type skips this check.
					if (string.IsNullOrEmpty (type) || c.CategoryId.ToLower () == type) {
						if (string.IsNullOrEmpty (canton)) {
							list.Add (c);
						} else if (c.Cantons.FindIndex (delegate(string o) {
							return string.Equals (canton, o, StringComparison.OrdinalIgnoreCase);
						}) > -1) {
							list.Add (c);
						}
					}
				}
			}
			return list;
		}
		private System.Collections.Generic.List<vo.EventVO> GetFilteredEvents (Func<vo.EventVO, DateTime, bool> evaluator)
		{
			// The time is captured once so every event in the pass is judged against the same
			// moment.
			DateTime instant = System.DateTime.Now;
			System.Collections.Generic.List<vo.EventVO> list = new System.Collections.Generic.List<vo.EventVO> ();
			foreach (vo.EventVO c in Events) {
				if (evaluator (c, instant)) {
					list.Add (c);
				}
			}
			// The result is ordered by StartDateTime, earliest first.
			list.Sort (delegate(vo.EventVO x, vo.EventVO y) {
				return DateTime.Compare (x.StartDateTime, y.StartDateTime);
			}); 
			return list;
		}

		public int GetDeviceLangId(){
			int id_lang = 1;
			// The language is German (id 2) when the UI culture's two-letter name contains "de",
			// for example "de" gives 2 and "fr" gives 1.
			if (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.IndexOf ("de", StringComparison.OrdinalIgnoreCase) > -1)
				id_lang = 2;
			return id_lang;
		}
	}
}
