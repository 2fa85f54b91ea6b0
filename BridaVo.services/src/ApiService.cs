/*
 * Connects the app to its REST backend: each public async method builds a URI from one base
 * address, sends it through a shared HttpClient, parses the JSON reply with Newtonsoft and stores
 * the parsed objects in the AppModel singleton, returning only a flag or a login status. The
 * session token lives in AppModel.AccessToken and is mirrored in the client's Authorization
 * header; login sets both, while registration and a successful logout empty the token and rebuild
 * the client. Some calls rely on earlier ones: user badges land on categories already loaded, and
 * group detail attaches to groups already loaded. Challenge JSON is cached in app settings.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BridaVo;
using BridaVo.vo;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text;
using System.Linq;
using System.Globalization;
using BridaVo.services.@params;
using Plugin.Settings.Abstractions;
using Plugin.Settings;
using I18NPortable;

namespace BridaVo.services
{
    /// <summary>
    /// Apart from the overloads called with forwardException set to true, exceptions from the
    /// network or from JSON parsing are caught inside each method and become a false, Error or
    /// empty result. Callers learn of a failure only through the return value and, for some posts,
    /// through AppModel.CurrentErrorMsg.
    /// </summary>
    public class ApiService : IApiService
    {

        /// <summary>
        /// Read once, when the singleton is built: the BRIDAVO_API environment variable, or the
        /// fallback address when it is unset. BuildUri resolves relative paths against it, so the
        /// base should end with a slash. With a base ending in "/v1" and no slash, the path
        /// "api/user" would replace the "v1" segment instead of being appended to it.
        /// </summary>
        private readonly Uri baseUri = new Uri(Environment.GetEnvironmentVariable("BRIDAVO_API") ?? "https://api.service.example/");

        /// <summary>
        /// Backing field for Instance; null until the first read.
        /// </summary>
        private static ApiService instance;

        /// <summary>
        /// Cross-platform key-value settings store, looked up on every access. It holds the raw
        /// challenge and event JSON strings that this service saves.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public delegate void Del(string message);

        /// <summary>
        /// Private, so instances come only from Instance. InitClient reads
        /// AppModel.Instance.ClientInfo, which must therefore be non-null before Instance is first
        /// read, or construction throws.
        /// </summary>
        private ApiService()
        {
            InitClient();
        }

        /// <summary>
        /// Creates the shared service on first read and returns that same object afterwards.
        /// </summary>
        public static ApiService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ApiService();
                }
                return instance;
            }
        }

        /// <summary>
        /// Every request goes through this client. InitClient replaces it with a new one, so header
        /// changes made later apply only to the current object.
        /// </summary>
        protected HttpClient Client
        {
            get;
            set;
        }

        

        /// <summary>
        /// Calls the overload below with forwardException false, so a failure yields false instead
        /// of throwing.
        /// </summary>
        public async Task<bool> CheckAppUpdateRequiredAsync()
        {
            return await CheckAppUpdateRequiredAsync(false);
        }

        /// <summary>
        /// Sends GET checkVersion and returns true only when the response body is exactly the
        /// string "0". The status code is not checked, so an error page also yields false, as does
        /// "0" with surrounding whitespace or a newline. With forwardException true, a network or
        /// read failure is rethrown to the caller; otherwise it also yields false, so false alone
        /// does not tell a negative reply apart from a failure.
        /// </summary>
        public async Task<bool> CheckAppUpdateRequiredAsync(bool forwardException)
        {
            Uri requestUri = BuildUri("checkVersion");
            HttpResponseMessage response = null;

            try
            {
                response = await Client.GetAsync(requestUri);
                string stringContent = await response.Content.ReadAsStringAsync();
                
                return (stringContent == "0");

            }
            catch
            {
                if (forwardException)
                {
                    throw;
                }
            }

            return false;


        }

        /// <summary>
        /// Sets the shared Constants.IS_GAME_FINISH flag to whether the body of GET appClosed is
        /// exactly "1". The return value reports only that the request and the read completed, not
        /// the flag's value: a body of "0" still returns true. On failure the flag keeps its
        /// previous value and false is returned, or the exception is rethrown when forwardException
        /// is true.
        /// </summary>
        public async Task<bool> CheckGameClosedAsync(bool forwardException = false)
        {
            Uri requestUri = BuildUri("appClosed");
            HttpResponseMessage response = null;

            try
            {
                response = await Client.GetAsync(requestUri);
                string stringContent = await response.Content.ReadAsStringAsync();

                Constants.IS_GAME_FINISH = (stringContent == "1");
                return true;

            }
            catch
            {
                if (forwardException)
                {
                    throw;
                }
            }

            return false;
        }


        /// <summary>
        /// Loads categories from GET api/categories and replaces AppModel.Categories with new
        /// objects, but only after every entry has parsed. Each Name starts as the top-level name
        /// and is overwritten by each content entry whose id_lang equals the device language id;
        /// when two entries match, the later one wins. Because the list is replaced, any Lvl, Score
        /// and NeededPoints that GetTheUserAsync wrote onto the previous objects are lost until
        /// that method runs again.
        /// </summary>
        public async Task<bool> GetTheCategoriesAsync()
        {

            Uri requestUri = BuildUri("api/categories");
            int lang = AppModel.Instance.GetDeviceLangId();

            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await result.Content.ReadAsStringAsync();
                    JObject response = JObject.Parse(strContent);
                    JArray ja = (JArray)response["data"];


                    List<CategoryVO> CategoryList = new List<CategoryVO>();
                    for (int i = 0; i < ja.Count; i++)
                    {
                        CategoryVO catVo = new CategoryVO();
                        catVo.Id = (string)ja[i]["id"];
                        catVo.Name = (string)ja[i]["name"];

                        JArray trans = (JArray)ja[i]["content"];
                        for (int j = 0; j < trans.Count; j++)
                        {
                            // The int cast throws if id_lang is missing or not numeric, which
                            // aborts the whole load rather than skipping one category.
                            if ((int)trans[j]["id_lang"] == lang)
                            {
                                catVo.Name = (string)trans[j]["name"];
                            }
                        }
                        CategoryList.Add(catVo);
                    }
                    AppModel.Instance.Categories = CategoryList;
                    return true;
                }

            }
            catch (Exception e)
            {

            }
            return false;
        }

        /// <summary>
        /// Fetches car models from GET api/car-model into AppModel.AutoTypeList. An id that cannot
        /// be cast to int throws and aborts the whole load, leaving the previous list in place.
        /// </summary>
        public async Task<bool> GetAutoModelsListAsync()
        {

            Uri requestUri = BuildUri("api/car-model");

            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await result.Content.ReadAsStringAsync();
                    JObject response = JObject.Parse(strContent);
                    JArray ja = (JArray)response["data"];


                    List<ModelVO> modelList = new List<ModelVO>();
                    for (int i = 0; i < ja.Count; i++)
                    {
                        ModelVO modelVo = new ModelVO();
                        modelVo.Id = (int)ja[i]["id"];
                        modelVo.Name = (string)ja[i]["name"];
                        modelList.Add(modelVo);
                    }
                    // One extra entry is appended after all server models, with Id -1 and the
                    // translated "other" label. A successful load is therefore never empty: three
                    // server models give four entries, and this one is always last.
                    ModelVO otherOption = new ModelVO();
                    otherOption.Id = -1;
                    otherOption.Name = "other".Translate();
                    modelList.Add(otherOption);
                    AppModel.Instance.AutoTypeList = modelList;
                    return true;
                }

            }
            catch (Exception e)
            {

            }
            return false;
        }

        /// <summary>
        /// Loads notifications from GET api/notifications/list/group/1 into
        /// AppModel.ActiveNotifications, reading id, message, action and params for each item.
        /// Unlike GetHistoryNotificationsAsync, it fills Parameters on every item. A missing params
        /// array makes the foreach throw, which aborts the whole load and keeps the previous list.
        /// </summary>
        public async Task<bool> GetAllActiveNotificationsAsync()
        {

            Uri requestUri = BuildUri("api/notifications/list/group/1");

            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await result.Content.ReadAsStringAsync();
                    JObject response = JObject.Parse(strContent);
                    JArray ja = (JArray)response["data"];


                    List<NotificationVO> NotificationList = new List<NotificationVO>();
                    for (int i = 0; i < ja.Count; i++)
                    {
                        NotificationVO notif = new NotificationVO();
                        notif.Id = (string)ja[i]["id"];
                        notif.Message = (string)ja[i]["message"];
                        notif.Action = (string)ja[i]["action"];

                        JArray paramArr = (JArray)ja[i]["params"];
                        // One parameter object per notification collects keys from all objects in
                        // params. For [{"confirmation_code":"A"},{"group_id":"7"}] it ends with
                        // ConfirmationCode "A", GroupId "7" and UserId unset. When two objects
                        // carry the same key, the later value wins.
                        NotificationParamVO notifParams = new NotificationParamVO();

                        foreach (var obj in paramArr)
                        {
                            // Array elements that are not JSON objects, such as plain strings or
                            // numbers, are skipped.
                            if (obj is JObject)
                            {
                                bool hasConfirmation = ((JObject)obj).ContainsKey("confirmation_code");
                                bool hasUserId = ((JObject)obj).ContainsKey("username");
                                bool hasGroupId = ((JObject)obj).ContainsKey("group_id");

                                if ( hasConfirmation )
                                {
                                    notifParams.ConfirmationCode = ((JObject)obj).GetValue("confirmation_code").ToString();
                                }
                                if (hasUserId)
                                {
                                    // UserId is filled from the username key; the value is stored
                                    // as the string the server sent.
                                    notifParams.UserId = ((JObject)obj).GetValue("username").ToString();
                                }
                                if (hasGroupId)
                                {
                                    notifParams.GroupId = ((JObject)obj).GetValue("group_id").ToString();
                                }
                            }
                        }
                        notif.Parameters = notifParams;
                        NotificationList.Add(notif);
                    }
                    AppModel.Instance.ActiveNotifications = NotificationList;
                    return true;
                }

            }
            catch (Exception e)
            {

            }
            return false;
        }

        /// <summary>
        /// Same request shape as the active list, but with group 2 in the path, and the result goes
        /// into AppModel.HistoryNotifications. Only id, message and action are read; Parameters is
        /// not assigned on these items.
        /// </summary>
        public async Task<bool> GetHistoryNotificationsAsync()
        {

            Uri requestUri = BuildUri("api/notifications/list/group/2");

            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await result.Content.ReadAsStringAsync();
                    JObject response = JObject.Parse(strContent);
                    JArray ja = (JArray)response["data"];


                    List<NotificationVO> NotificationList = new List<NotificationVO>();
                    for (int i = 0; i < ja.Count; i++)
                    {
                        NotificationVO notif = new NotificationVO();
                        notif.Id = (string)ja[i]["id"];
                        notif.Message = (string)ja[i]["message"];
                        notif.Action = (string)ja[i]["action"];

                        NotificationList.Add(notif);
                    }
                    AppModel.Instance.HistoryNotifications = NotificationList;
                    return true;
                }

            }
            catch (Exception e)
            {

            }
            return false;
        }


        /// <summary>
        /// Posts the parameters as a JSON body to api/recommandations and returns true on OK or
        /// Created. The success body is still parsed, so a non-JSON reply throws and gives false.
        /// Any other status reads the reply's errors object into AppModel.CurrentErrorMsg before
        /// returning false.
        /// </summary>
        public async Task<bool> RecommandAppAsync(RecommandationParam parameters)
        {
            Uri requestUri = BuildUri("api/recommandations");
            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                HttpResponseMessage result = await Client.PostAsync(requestUri, stringContent);

                if (result.StatusCode == System.Net.HttpStatusCode.OK || result.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;

                }
                else
                {

                    // Each property of errors is read as an array, and only its first message is
                    // kept, one per line. For {"email":["taken"],"name":["too short","bad"]} the
                    // text becomes "taken\ntoo short\n". CurrentErrorMsg is reassigned on each
                    // pass, so it ends with the full text. An empty errors object leaves
                    // CurrentErrorMsg as it was, and a reply without errors writes nothing.
                    JObject errorsResponse = (JObject)JObject.Parse(await result.Content.ReadAsStringAsync())["errors"];
                    if (errorsResponse != null)
                    {
                        string errorMsg = "";
                        foreach (var item in errorsResponse)
                        {
                            errorMsg += item.Value[0] + "\n";
                            AppModel.Instance.CurrentErrorMsg = errorMsg;
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
            return false;
        }

        /// <summary>
        /// Calls the overload with forwardException false.
        /// </summary>
        public async Task<bool> CheckVersionNumberEventsAsync()
        {
            return await CheckVersionNumberEventsAsync(false);
        }

        /// <summary>
        /// Reads data.version from GET api/activities/2/version and stores it as a float in
        /// AppModel.VersionNumberEvents. The value is read as a string and parsed with the
        /// invariant culture, so "1.5" becomes 1.5 even on devices whose culture uses a comma as
        /// the decimal separator. A non-OK status returns false and leaves the stored value
        /// unchanged.
        /// </summary>
        public async Task<bool> CheckVersionNumberEventsAsync(bool forwardException)
        {
            Uri requestUri = BuildUri("api/activities/{0}/version", "2");
            HttpResponseMessage response = null;

            try
            {
                response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();
                    JObject result = JObject.Parse(strContent);
                    JToken versionNumber = result["data"]["version"];
                    float vNumber = (float)Convert.ToDouble((string)versionNumber, CultureInfo.InvariantCulture);
                    AppModel.Instance.VersionNumberEvents = vNumber;
                    return true;

                }

            }
            catch
            {
                if (forwardException)
                {
                    throw;
                }
            }

            return false;


        }


        /// <summary>
        /// Requests GET api/activities/events without checking the status and saves the raw body
        /// under the events_json setting before parsing, so a body that later fails to parse is
        /// still stored. Each item becomes an EventVO whose title and description come first from
        /// content[0] and then from the content entry matching the device language. The new list
        /// replaces AppModel.Events only if every item parses; one bad item throws and keeps the
        /// previous events.
        /// </summary>
        public async Task<bool> GetAllEventsAsync()
        {

            Uri requestUri = BuildUri("api/activities/events");

            int lang = AppModel.Instance.GetDeviceLangId();

            List<EventVO> result = new List<EventVO>();

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                var strContent = await response.Content.ReadAsStringAsync();
                AppSettings.AddOrUpdateValue("events_json", strContent);

                JObject results = JObject.Parse(strContent);
                JArray ja = (JArray)results["data"];


                
                for (int i = 0; i < ja.Count; i++)
                {
                    // content[0] must exist, so an activity with an empty content array throws
                    // here. Canton takes only the first entry of cantons, or an empty string when
                    // that array is empty; a missing cantons key throws.
                    EventVO eventVo = new EventVO()
                    {
                        Id = (string)ja[i]["activity"]["id"],

                        Title = (string)ja[i]["activity"]["content"][0]["title"],
                        Latitude = (string)ja[i]["activity"]["lat"],
                        Longitude = (string)ja[i]["activity"]["long"],
                        ImageURL = (string)ja[i]["activity"]["picture"],
                        Url = (string)ja[i]["url"],
                        Points = (int)ja[i]["activity"]["points"],
                        Description = (string)ja[i]["activity"]["content"][0]["description"],

                        Date = (string)ja[i]["date"],
                        StartDate = (string)ja[i]["start_date"],
                        EndDate = (string)ja[i]["end_date"],
                        Canton = ((JArray)ja[i]["activity"]["cantons"]).Count > 0 ? 
                                 (string)ja[i]["activity"]["cantons"][0]
                                 : ""
                        
                    };

                    JArray translations = (JArray)ja[i]["activity"]["content"];
                    for (int j = 0; j < translations.Count; j++)
                    {
                        if (lang == (int)translations[j]["id_lang"])
                        {
                            eventVo.Title = (string)translations[j]["title"];
                            eventVo.Description = (string)translations[j]["description"];

                        }
                    }




                    // TryParse uses the current culture. When parsing fails, endDateTime is
                    // DateTime.MinValue, so an unparsable end date still produces a value,
                    // MinValue plus 23:59, rather than an error.
                    DateTime endDateTime;
                    DateTime.TryParse(eventVo.EndDate, out endDateTime);

                    // Moves a date-only end date to 23:59 of that day, so comparisons against
                    // EndDateTime include nearly the whole last day. If the server already sent a
                    // time, the 23 hours and 59 minutes are added on top of it.
                    endDateTime = endDateTime.AddHours(23);
                    endDateTime = endDateTime.AddMinutes(59);
                    
                    eventVo.EndDateTime = endDateTime;

                    // The start gets no offset: a date-only start stays at midnight, and an
                    // unparsable one becomes DateTime.MinValue.
                    DateTime startDateTime;
                    DateTime.TryParse(eventVo.StartDate, out startDateTime);

                    eventVo.StartDateTime = startDateTime;

                    result.Add(eventVo);
                }

                AppModel.Instance.Events = result;

                return true;

            }
            catch (Exception e)
            {

            }

            return false;
        }

        /// <summary>
        /// Fetches per-activity statuses from GET api/activities/status and copies each row's
        /// status onto every loaded challenge and event whose Id equals its activity_id. Rows are
        /// applied in order, so when two rows share an id the later status stays. Items without a
        /// row keep their old Status, a null Challenges or Events list is skipped, and rows for
        /// activities that are not loaded are ignored.
        /// </summary>
        public async Task<bool> UpdateActivitesStatusAsync()
        {
            Uri requestUri = BuildUri("api/activities/status");
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    var data = (JArray)response["data"];
                    if (AppModel.Instance.Challenges != null)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            // The lambda reads data[i] while Where is enumerated within the same
                            // loop iteration, so it always sees the current row.
                            foreach (var item in AppModel.Instance.Challenges.Where(item => (string)data[i]["activity_id"] == item.Id))
                            {
                                item.Status = (string)data[i]["status"];
                            }
                        }
                    }

                    if (AppModel.Instance.Events != null)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            foreach (var item in AppModel.Instance.Events.Where(item => (string)data[i]["activity_id"] == item.Id))
                            {
                                item.Status = (string)data[i]["status"];
                            }
                        }
                    }
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Returns challenges parsed from the cached challenges_json setting or, when that is null,
        /// from the body of GET api/activities/challenges, which is then cached without a status
        /// check. The cache is reused until the setting is reset, which IsUserLoggedInAsync does.
        /// The returned list keeps server order, while AppModel.Challenges receives a copy sorted
        /// by Type. If the body as a whole fails to parse, the returned list is empty and
        /// AppModel.Challenges is unchanged.
        /// </summary>
        public async Task<List<ChallengeVO>> GetAllChallengesAsync()
        {
            

            Uri requestUri = BuildUri("api/activities/challenges");

            string challengesJson = AppSettings.GetValueOrDefault("challenges_json", null);
            int lang = AppModel.Instance.GetDeviceLangId();

            List<ChallengeVO> result = new List<ChallengeVO>();

            try
            {
                if ( challengesJson == null )
                {
                    HttpResponseMessage response = await Client.GetAsync(requestUri);
                    challengesJson = await response.Content.ReadAsStringAsync();
                    AppSettings.AddOrUpdateValue("challenges_json", challengesJson);
                }

                JObject results = JObject.Parse(challengesJson);
                JArray ja = (JArray)results["data"];


                for (int i = 0; i < ja.Count; i++)
                {
                    // This inner try drops only the failing challenge: an item with empty content,
                    // a missing cantons array or a missing premium key is skipped, and the
                    // remaining items still load.
                    try {
                        // premium true maps to ChallengeType 1 and false maps to 0.
                        ChallengeVO ch = new ChallengeVO()
                        {
                            Id = (string)ja[i]["activity"]["id"],

                            Title = (string)ja[i]["activity"]["content"][0]["title"],
                            Description = (string)ja[i]["activity"]["content"][0]["description"],
                            Latitude = (string)ja[i]["activity"]["lat"],
                            Longitude = (string)ja[i]["activity"]["long"],

                            Points = (int)ja[i]["activity"]["points"],
                            ImageURL = (string)ja[i]["activity"]["picture"],
                            CategoryId = (string)ja[i]["category"],


                            Type = (ChallengeType)((bool)ja[i]["activity"]["premium"] ? 1 : 0)

                        };

                        JArray translations = (JArray)ja[i]["activity"]["content"];
                        for (int j = 0; j < translations.Count; j++)
                        {
                            if (lang == (int)translations[j]["id_lang"])
                            {
                                ch.Title = (string)translations[j]["title"];
                                ch.Description = (string)translations[j]["description"];

                            }

                        }

                        // All cantons are kept here, whereas events keep only the first one.
                        List<string> cantons = new List<string>();
                        JArray cantonsArr = (JArray)ja[i]["activity"]["cantons"];
                        foreach (JToken token in cantonsArr)
                        {
                            string canton = (string)token;
                            cantons.Add(canton);
                        }
                        ch.Cantons = cantons;

                        result.Add(ch);
                    }
                    catch (Exception e)
                    {

                    }

                }

                

                // Sorted by descending numeric Type, so premium challenges (1) come before the
                // others (0). OrderByDescending is stable, so server order is kept within each
                // type.
                AppModel.Instance.Challenges = result.OrderByDescending(c => (int)c.Type).ToList();

            }
            catch (Exception e)
            {

            }

            return result;


        }

        /// <summary>
        /// Sends GET api/activities/{id}/validate; for the id "42" the path is
        /// api/activities/42/validate. Only status OK returns true, and the body must still parse
        /// as JSON. Challenge statuses in AppModel are not touched here; UpdateActivitesStatusAsync
        /// is the method that copies server statuses onto them.
        /// </summary>
        public async Task<bool> ValidateChallengeAsync(string challengeId)
        {
            Uri requestUri = BuildUri("api/activities/{0}/validate", challengeId);
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Marks an activity as favorite with a GET to api/activities/{id}/favorite. On OK, every
        /// loaded challenge with that Id gets Status "favorite" locally, overwriting any status
        /// that UpdateActivitesStatusAsync set. Events are not updated. AppModel.Challenges must be
        /// non-null for the local update to run.
        /// </summary>
        public async Task<bool> BookmarkChallengeAsync(string activityid)
        {
            Uri requestUri = BuildUri("api/activities/{0}/favorite", activityid);
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    
                    foreach (var item in AppModel.Instance.Challenges.Where(item => activityid == item.Id))
                    {
                        item.Status = "favorite";
                    }
                    
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }


        /// <summary>
        /// Uses the same URI as BookmarkChallengeAsync but sends DELETE. On OK, the matching
        /// challenges' Status becomes an empty string, not the status they had before the bookmark.
        /// </summary>
        public async Task<bool> UnBookmarkChallengeAsync(string activityid)
        {
            Uri requestUri = BuildUri("api/activities/{0}/favorite", activityid);
            try
            {
                HttpResponseMessage result = await Client.DeleteAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    foreach (var item in AppModel.Instance.Challenges.Where(item => activityid == item.Id))
                    {
                        item.Status = "";
                    }

                    return true;
                }

            }
            catch (Exception e)
            {

            }

            return false;
        }


        public async Task<bool> CheckVersionNumberChallengesAsync()
        {
            return await CheckVersionNumberChallengesAsync(false);
        }

        /// <summary>
        /// Reads data.version from GET api/activities/1/version into
        /// AppModel.VersionNumberChallenges. The invariant-culture parse and the error handling are
        /// the same as in CheckVersionNumberEventsAsync.
        /// </summary>
        public async Task<bool> CheckVersionNumberChallengesAsync(bool forwardException)
        {
            Uri requestUri = BuildUri("api/activities/{0}/version", "1");
            HttpResponseMessage response = null;

            try
            {
                response = await Client.GetAsync(requestUri);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();
                    JObject result = JObject.Parse(strContent);
                    JToken versionNumber = result["data"]["version"];
                    float vNumber = (float)Convert.ToDouble((string)versionNumber, CultureInfo.InvariantCulture);

                    AppModel.Instance.VersionNumberChallenges = vNumber;

                    return true;

                }


            }
            catch
            {
                if (forwardException)
                {
                    throw;
                }
            }

            return false;


        }

        /// <summary>
        /// Identical to ValidateChallengeAsync except for the fake-validate path segment: a GET,
        /// success only on OK, the JSON body parsed and discarded, and AppModel untouched.
        /// </summary>
        public async Task<bool> FakeValidateChallengeAsync(string challengeId)
        {
            Uri requestUri = BuildUri("api/activities/{0}/fake-validate", challengeId);
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Loads groups from GET api/groups and replaces AppModel.Groups. Each group gets id, name,
        /// score as Points, nb_users as UsersCount, type and owner_user_id. Users and PendingUsers
        /// are not filled here; GetGroupDetailAsync adds them one group at a time, and a later call
        /// to this method discards them along with the old objects.
        /// </summary>
        public async Task<bool> GetGroupsAsync()
        {

            Uri requestUri = BuildUri("api/groups");

            List<GroupVO> result = new List<GroupVO>();

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();

                    JObject results = JObject.Parse(strContent);
                    JArray ja = (JArray)results["data"];


                    for (int i = 0; i < ja.Count; i++)
                    {
                        result.Add(new GroupVO()
                        {
                            Id = (string)ja[i]["id"],

                            Groupname = (string)ja[i]["name"],
                            Points = (int)ja[i]["score"],
                            UsersCount = (int)ja[i]["nb_users"],

                            Type = (string)ja[i]["type"],
                            OwnerUserId = (string)ja[i]["owner_user_id"]
                        });
                    }

                    AppModel.Instance.Groups = result;
                    return true;
                }

            }
            catch (Exception e)
            {

            }

            return false;


        }

        /// <summary>
        /// Posts the invitation parameters as JSON to api/groups/invit. Only OK counts as success,
        /// so a Created reply returns false. Server error details are not copied into
        /// CurrentErrorMsg.
        /// </summary>
        public async Task<bool> InvitUserInGroupAsync(InvitParam parameters)
        {
            Uri requestUri = BuildUri("api/groups/invit");

            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                HttpResponseMessage result = await Client.PostAsync(requestUri, stringContent);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {

                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }


            }
            catch (Exception e)
            {

            }

            return false;
        }

        /// <summary>
        /// Accepts an invitation by sending the confirmation code as a path segment of a GET; the
        /// code "abc" gives api/groups/invit/verify/abc. Groups in AppModel are not reloaded here.
        /// </summary>
        public async Task<bool> AcceptGroupInvitationAsync(string confirmCode)
        {

            //api/groups/invit/verify/{confirmation_code}
            Uri requestUri = BuildUri("api/groups/invit/verify/{0}", confirmCode);
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Refuses an invitation with a GET to api/groups/invit/refuse/{code}. Success needs status
        /// OK and a body that parses as JSON.
        /// </summary>
        public async Task<bool> DeclineGroupInvitationAsync(string confirmCode)
        {

            Uri requestUri = BuildUri("api/groups/invit/refuse/{0}", confirmCode);
            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Posts the new group's parameters to api/groups. On OK or Created it stores a GroupVO
        /// holding only the returned id and name in AppModel.LastGroupCreated; AppModel.Groups does
        /// not receive the new group. A validation failure leaves the joined error messages in
        /// CurrentErrorMsg, built as in RecommandAppAsync.
        /// </summary>
        public async Task<bool> CreateGroupAsync(CreateGroupParam parameters)
        {

            Uri requestUri = BuildUri("api/groups");

            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                HttpResponseMessage result = await Client.PostAsync(requestUri, stringContent);

                if (result.StatusCode == System.Net.HttpStatusCode.OK || result.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());

                    GroupVO newGroup = new GroupVO();
                    newGroup.Id = (string)response["data"]["id"];
                    newGroup.Groupname = (string)response["data"]["name"];
                    
                    AppModel.Instance.LastGroupCreated = newGroup;

                    return true;
                }
                else
                {
                     JObject errorsResponse = (JObject)JObject.Parse(await result.Content.ReadAsStringAsync())["errors"];
                    if (errorsResponse != null)
                    {
                        string errorMsg = "";
                        foreach (var item in errorsResponse)
                        {
                            errorMsg += item.Value[0] + "\n";
                            AppModel.Instance.CurrentErrorMsg = errorMsg;
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return false;
        }

        /// <summary>
        /// Loads the members and pending members of one group from GET api/groups/{id}. Both lists
        /// are attached to every group in AppModel.Groups with that Id, and the last match becomes
        /// CurrentGroupDetail. It returns true on OK even when no loaded group matches; the lists
        /// are then dropped and CurrentGroupDetail keeps its old value. GetGroupsAsync must have
        /// filled Groups first, because a null Groups throws inside the try and gives false.
        /// </summary>
        public async Task<bool> GetGroupDetailAsync(string groupId)
        {
            Uri requestUri = BuildUri("api/groups/{0}", groupId);

            List<UserVO> groupUsers = new List<UserVO>();
            List<UserVO> pendingUsers = new List<UserVO>();

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();

                    JObject results = JObject.Parse(strContent);

                    JArray userArr = (JArray)results["data"]["users"];

                    for (int i = 0; i < userArr.Count; i++)
                    {
                        UserVO nUser = new UserVO();
                        nUser.Id = (string)userArr[i]["id"];
                        nUser.Nickname = (string)userArr[i]["username"];
                        nUser.Score = (int)userArr[i]["score"];
                        nUser.Type = (int)userArr[i]["type"];
                        nUser.MontagneLevel = 0;
                        nUser.LacLevel = 0;

                        // Both badge levels start at 0, and each badge overwrites one of them:
                        // id_category 1 sets MontagneLevel and any other id sets LacLevel. For
                        // badges [{id_category:1,level:2},{id_category:3,level:1}] the user ends
                        // with MontagneLevel 2 and LacLevel 1. A null badges array leaves both at
                        // 0.
                        JArray badgeArr = (JArray)userArr[i]["badges"];

                        if (badgeArr != null)
                        {
                            for (int j = 0; j < badgeArr.Count; j++)
                            {
                                int catId = (int)badgeArr[j]["id_category"];
                                if (catId == 1)
                                {
                                    nUser.MontagneLevel = (int)badgeArr[j]["level"];

                                }
                                else
                                {
                                    nUser.LacLevel = (int)badgeArr[j]["level"];
                                }
                            }
                        }
                        groupUsers.Add(nUser);
                    }


                    // Pending users are parsed the same way as members. A missing pending array
                    // throws and fails the whole call.
                    JArray pendingArr = (JArray)results["data"]["pending"];

                    for (int i = 0; i < pendingArr.Count; i++)
                    {
                        UserVO nUser = new UserVO();
                        nUser.Id = (string)pendingArr[i]["id"];
                        nUser.Nickname = (string)pendingArr[i]["username"];
                        nUser.Score = (int)pendingArr[i]["score"];
                        nUser.Type = (int)pendingArr[i]["type"];
                        nUser.MontagneLevel = 0;
                        nUser.LacLevel = 0;

                        JArray badgeArr = (JArray)pendingArr[i]["badges"];

                        if (badgeArr != null)
                        {
                            for (int j = 0; j < badgeArr.Count; j++)
                            {
                                int catId = (int)badgeArr[j]["id_category"];
                                if (catId == 1)
                                {
                                    nUser.MontagneLevel = (int)badgeArr[j]["level"];

                                }
                                else
                                {
                                    nUser.LacLevel = (int)badgeArr[j]["level"];
                                }
                            }
                        }


                        pendingUsers.Add(nUser);
                    }


                    foreach (var item in AppModel.Instance.Groups.Where(item => groupId == item.Id))
                    {
                        item.Users = groupUsers;
                        item.PendingUsers = pendingUsers;

                        AppModel.Instance.CurrentGroupDetail = item;
                    }

                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;


        }

        /// <summary>
        /// Reads the ranking from GET api/user/standings into AppModel.Standing, taking score,
        /// username and position from each row in server order. Id is not set on these users.
        /// </summary>
        public async Task<bool> GetAllStandingsAsync()
        {

            Uri requestUri = BuildUri("api/user/standings");

            List<UserVO> result = new List<UserVO>();

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();

                    JObject results = JObject.Parse(strContent);
                    JArray ja = (JArray)results["data"];

                    for (int i = 0; i < ja.Count; i++)
                    {
                        UserVO nUser = new UserVO();
                        nUser.Score = (int)ja[i]["score"];
                        nUser.Nickname = (string)ja[i]["username"];
                        nUser.StandingPosition = (int)ja[i]["position"];

                        result.Add(nUser);
                    }

                    AppModel.Instance.Standing = result;
                    return true;
                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Loads every id and username from GET api/all-usernames and replaces AppModel.AllUsers.
        /// No other user fields are filled.
        /// </summary>
        public async Task<bool> GetAllUsersAsync()
        {

            Uri requestUri = BuildUri("api/all-usernames");
            List<UserVO> result = new List<UserVO>();

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    
                    var strContent = await response.Content.ReadAsStringAsync();
                    JObject results = JObject.Parse(strContent);
                    JArray ja = (JArray)results["data"];

                    for (int i = 0; i < ja.Count; i++)
                    {
                        UserVO nUser = new UserVO();
                        nUser.Id = (string)ja[i]["id"];
                        nUser.Nickname = (string)ja[i]["username"];

                        result.Add(nUser);
                    }

                    AppModel.Instance.AllUsers = result;
                    return true;

                }

            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Loads the signed-in user from GET api/user into AppModel.CurrentUser and spreads their
        /// badge data onto the loaded categories. CurrentUser is replaced only after all badge
        /// processing, so a failure partway leaves the old user in place while some categories may
        /// already be changed. When the response has badges or badgesLevel, AppModel.Categories
        /// must be non-null, which GetTheCategoriesAsync provides.
        /// </summary>
        public async Task<bool> GetTheUserAsync()
        {

            Uri requestUri = BuildUri("api/user");

            try
            {
                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var strContent = await response.Content.ReadAsStringAsync();
                    
                    JObject results = JObject.Parse(strContent);

                    // LangId comes from the device UI culture, not from the response: it is 2 when
                    // the two-letter language name contains "de" and 1 otherwise. A device set to
                    // German gets 2; one set to French or English gets 1.
                    UserVO newUser = new UserVO()
                    {
                        Id = (string)results["data"]["id"],
                        Nickname = (string)results["data"]["username"],
                        InstagramNickname = (string)results["data"]["instagram_username"],
                        Type = (int)results["data"]["type"],
                        AcceptCGState = (int)results["data"]["accept_cg"],
                        Score = (int)results["data"]["score"],
                        MontagneLevel = 0,
                        LacLevel = 0,
                        MontagneScore = 0,
                        LacScore = 0,

                        LangId= (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLower().IndexOf("de") != -1 )? 2 : 1
                    };

                    // Badge levels and points are written onto the shared CategoryVO objects, not
                    // onto the user, whose MontagneLevel and LacLevel stay 0 here.
                    // Badges of categories not loaded yet are skipped.
                    JArray badgeArr = (JArray)results["data"]["badges"];
                    if (badgeArr != null)
                    {
                        for (int i = 0; i < badgeArr.Count; i++)
                        {
                            foreach (CategoryVO cat in AppModel.Instance.Categories)
                            {
                                // id_category is converted to a string and compared with the
                                // category's string Id, so a numeric 3 in the JSON matches Id "3".
                                // Several badges for one category overwrite each other, leaving
                                // the last badge's level and points.
                                if ((string)badgeArr[i]["id_category"] == cat.Id)
                                {
                                    cat.Lvl = (int)badgeArr[i]["level"];
                                    cat.Score = (int)badgeArr[i]["points"];
                                }
                            }
                        }
                    }

                    JArray badgesLevelArr = (JArray)results["data"]["badgesLevel"];
                    if (badgesLevelArr != null)
                    {
                        // NeededPoints on every loaded category is cleared only when badgesLevel
                        // is present, then refilled in response order, so a category with no rows
                        // ends up empty. Rows for category "1" with points 10 and then 50 give
                        // that category NeededPoints [10, 50].
                        AppModel.Instance.Categories.ForEach(cat => cat.NeededPoints.Clear());
                        for (int i = 0; i < badgesLevelArr.Count; i++)
                        {
                            foreach (CategoryVO cat in AppModel.Instance.Categories)
                            {
                                if ((string)badgesLevelArr[i]["category_id"] == cat.Id)
                                {
                                    cat.NeededPoints.Add((int)badgesLevelArr[i]["points"]);
                                }
                            }
                        }
                    }

                    AppModel.Instance.CurrentUser = newUser;
                    return true;

                }

            }
            catch (Exception e)
            {
            }

            return false;
        }


        /// <summary>
        /// Sends the profile changes as JSON with PUT to api/user. Only OK counts as success; any
        /// other status copies the server's errors into CurrentErrorMsg, as in RecommandAppAsync.
        /// AppModel.CurrentUser is not updated here.
        /// </summary>
        public async Task<bool> UpdateUserAsync(UpdateUserParam parameters)
        {

            Uri requestUri = BuildUri("api/user");

            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                HttpResponseMessage result = await Client.PutAsync(requestUri, stringContent);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    return true;
                }

                else
                {

                    JObject errorsResponse = (JObject)JObject.Parse(await result.Content.ReadAsStringAsync())["errors"];
                    if (errorsResponse != null)
                    {
                        string errorMsg = "";
                        foreach (var item in errorsResponse)
                        {
                            errorMsg += item.Value[0] + "\n";
                            AppModel.Instance.CurrentErrorMsg = errorMsg;
                        }
                    }
                }
                
            }
            catch (Exception e)
            {

            }

            return false;
        }


        /// <summary>
        /// Registers an account by posting to api/users. On OK or Created it replaces CurrentUser
        /// with the returned username, email, lang_id and type, and signs in only when the body
        /// carries a token; without one, CurrentUser is set but the client stays unauthenticated.
        /// Any other status leaves the server's messages in CurrentErrorMsg.
        /// </summary>
        public async Task<bool> RegisterUserAsync(RegisterParam parameters)
        {

            // The stored token is emptied and the client rebuilt first, so the request goes out
            // without an Authorization header. If registration then fails, the previous token
            // stays cleared.
            RemoveAccessToken();

            Uri requestUri = BuildUri("api/users");

            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                HttpResponseMessage result = await Client.PostAsync(requestUri, stringContent);

                if (result.StatusCode == System.Net.HttpStatusCode.OK || result.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    JObject response = JObject.Parse(await result.Content.ReadAsStringAsync());
                    JObject userJO = (JObject)response["user"];

                    AppModel.Instance.CurrentUser = new UserVO()
                    {
                        Nickname = (string)userJO["username"],
                        Email =(string)userJO["email"],
                        LangId = (int)userJO["lang_id"],
                        Type = (int)userJO["type"]
                    };

                    if ( response.ContainsKey("token"))
                    {
                        SetAccessToken((string)response["token"]);
                    }

                    return true;
                }
                else
                {
                    JObject errorsResponse = (JObject)JObject.Parse(await result.Content.ReadAsStringAsync())["errors"];
                    if (errorsResponse != null)
                    {
                        string errorMsg = "";
                        foreach (var item in errorsResponse)
                        {
                            errorMsg += item.Value[0] + "\n";
                            AppModel.Instance.CurrentErrorMsg = errorMsg;
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return false;
        }

        /// <summary>
        /// Posts the credentials as JSON to oauth/token and maps the reply to a status. The body is
        /// parsed before the status is checked, so a non-JSON reply of any status throws and yields
        /// Error. OK with a non-empty token stores it and returns Logged; OK without a token sets
        /// CurrentErrorMsg to "Invalid token" and returns Error. Unauthorized with is_registred
        /// true returns RequireEmailVerification; any other failure copies the errors object into
        /// CurrentErrorMsg and returns Error.
        /// </summary>
        public async Task<LoginResponseStatus> LoginAsync(LoginParam parameters)
        {
            Uri requestUri = BuildUri("oauth/token");

            var stringContent = new StringContent(JsonConvert.SerializeObject(parameters),
                                                                Encoding.UTF8,
                                                                "application/json");
            try
            {
                // ConfigureAwait(true) resumes on the captured context, the same as a plain await,
                // so the code that follows runs where the caller started.
                HttpResponseMessage response = await Client.PostAsync(requestUri, stringContent).ConfigureAwait(true);
                JObject jResponse = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(true));

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    if (!string.IsNullOrEmpty((string)jResponse["token"]))
                    {
                        SetAccessToken((string)jResponse["token"]);
                        return LoginResponseStatus.Logged;
                        
                    } else
                    {
                        AppModel.Instance.CurrentErrorMsg =  "Invalid token";
                    }
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && jResponse.ContainsKey("is_registred") && (bool)jResponse["is_registred"])
                    {
                        return LoginResponseStatus.RequireEmailVerification;
                    }
                    else
                    {
                        JObject errorsResponse = (JObject)jResponse["errors"];
                        if (errorsResponse != null)
                        {
                            string errorMsg = "";
                            foreach (var item in errorsResponse)
                            {
                                errorMsg += item.Value[0] + "\n";
                                AppModel.Instance.CurrentErrorMsg = errorMsg;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return LoginResponseStatus.Error;
        }

        /// <summary>
        /// Signs in with a token from an external provider. Apple posts to api/login/apple, and
        /// Facebook or any other provider value posts to api/login/facebook. The provider token is
        /// sent as a form field named token, not as JSON. An unregistered account returns
        /// NotRegistered; loginInfo is stored in AppModel.ExternalLoginInfo, and its UserId and
        /// User email are filled from the reply. A non-OK status returns Error without touching
        /// CurrentErrorMsg.
        /// </summary>
        public async Task<LoginResponseStatus> ExternalLoginAsync(ExternalLoginInfo loginInfo)
        {
            Uri requestUri;
            switch (loginInfo.SocialProvider)
            {
                case(SocialProvider.Apple):
                    requestUri = BuildUri("api/login/apple");
                    break;
                case (SocialProvider.Facebook):
                    requestUri = BuildUri("api/login/facebook");
                    break;
                default:
                    requestUri = BuildUri("api/login/facebook");
                    break;
            }

            try
            {
                var formContent = new FormUrlEncodedContent(new[]
                {
                new KeyValuePair<string, string>("token", loginInfo.AccessToken)
            });


                HttpResponseMessage responseMessage = await Client.PostAsync(requestUri, formContent);
                // The body is read by blocking on the task's Result instead of awaiting it. A read
                // failure then surfaces as an AggregateException, which the catch below turns into
                // Error.
                string responseContent = responseMessage.Content.ReadAsStringAsync().Result;

                if (responseMessage.StatusCode == System.Net.HttpStatusCode.OK)
                {


                    JObject response = JObject.Parse(responseContent);
                    // A missing is_registred key makes this cast throw, so an OK reply without it
                    // yields Error.
                    if ((bool)response["is_registred"])
                    {
                        if (!string.IsNullOrEmpty((string)response["token"]))
                        {
                            SetAccessToken((string)response["token"]);
                            return LoginResponseStatus.Logged;

                        }
                        else
                        {
                            // A registered account with an empty or missing token is reported as
                            // needing email verification, the same status LoginAsync returns for
                            // an unauthorized registered user.
                            return LoginResponseStatus.RequireEmailVerification;
                        }
                    }
                    else
                    {
                        AppModel.Instance.ExternalLoginInfo = loginInfo;
                        loginInfo.UserId = (string)response["user"]["id"];
                        loginInfo.User = new UserVO()
                        {
                            Email = (string)response["user"]["email"]
                        };
                        return LoginResponseStatus.NotRegistered;
                    }

                }

            }
            catch (Exception e)
            {

            }
            return LoginResponseStatus.Error;
        }

        /// <summary>
        /// Calls GET api/logout and clears the token and rebuilds the client only when the status
        /// is OK. On any other status or on a failure, the local token and header stay as they
        /// were.
        /// </summary>
        public async Task<bool> LogoutAsync()
        {
            Uri requestUri = BuildUri("api/logout");

            try
            {
                HttpResponseMessage result = await Client.GetAsync(requestUri);

                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    await result.Content.ReadAsStringAsync();

                    RemoveAccessToken();

                    return true;
                }

            }
            catch (Exception e)
            {
            }


            return false;
        }

        /// <summary>
        /// Calls the overload with forwardException false.
        /// </summary>
        public async Task<bool> IsUserLoggedInAsync()
        {
            return await IsUserLoggedInAsync(false);
        }


        /// <summary>
        /// Checks the session by requesting api/categories and discarding the body; OK means logged
        /// in. On any other status, or on an exception when forwardException is false, it resets
        /// the cached challenges_json setting to null and returns false. With forwardException
        /// true, an exception is rethrown before the cache is reset.
        /// </summary>
        public async Task<bool> IsUserLoggedInAsync(bool forwardException)
        {
            //IS USER LOGGED IN
            Uri requestUri = BuildUri("api/categories");
            try
            {

                HttpResponseMessage response = await Client.GetAsync(requestUri);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    await response.Content.ReadAsStringAsync();
                    return true;
                }
            }
            catch (Exception e)
            {
                if (forwardException)
                {
                    throw;
                }
                
            }
            AppSettings.AddOrUpdateValue("challenges_json", null);
            return false;

        }

        /// <summary>
        /// Stores the token in AppModel and sets it as the Bearer Authorization header on the
        /// current client, so every later request carries it. InitClient reapplies it from AppModel
        /// whenever the client is rebuilt.
        /// </summary>
        private void SetAccessToken(string accessToken)
        {
            AppModel.Instance.AccessToken = accessToken;
            Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AppModel.Instance.AccessToken);
        }

        /// <summary>
        /// Empties the stored token before rebuilding the client. InitClient adds Authorization
        /// only for a non-empty token, so the new client sends no Bearer header. The order matters:
        /// rebuilding first would copy the old token back onto the new client.
        /// </summary>
        private void RemoveAccessToken()
        {
            AppModel.Instance.AccessToken = string.Empty;
            InitClient();
        }

        /// <summary>
        /// Creates a new HttpClient with the default headers every request carries: app-version
        /// from the bundle version, client-type, and an Accept of application/json. The
        /// 1024000-byte buffer cap makes a request with a larger response body throw, which the
        /// callers' catch blocks turn into a failure result. A non-empty stored token is reattached
        /// as Bearer, so a rebuild keeps an existing session.
        /// </summary>
        private void InitClient()
        {
            Client = new HttpClient();
            Client.DefaultRequestHeaders.Add("app-version", AppModel.Instance.ClientInfo.BundleVersion.ToString());
            Client.DefaultRequestHeaders.Add("client-type", AppModel.Instance.ClientInfo.ClientType);
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            Client.MaxResponseContentBufferSize = 1024000;

            if (!string.IsNullOrEmpty(AppModel.Instance.AccessToken))
            {
                Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AppModel.Instance.AccessToken);
            }
        }

        /// <summary>
        /// Fills the path with String.Format and resolves it against baseUri. The format
        /// "api/groups/{0}" with the argument "12" gives the base address followed by
        /// api/groups/12, and a format without placeholders is used as it stands.
        /// </summary>
        private Uri BuildUri(string format, params Object[] args)
        {
            return new Uri(baseUri, String.Format(format, args));
        }
    }
}
