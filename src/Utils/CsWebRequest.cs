/*
 * Every request goes through GetResponse. GetRequest and PutRequest join a dictionary into
 * key=value pairs, and GetResponse sends that text as a UTF-8 form body, using the license
 * endpoint when the URL is empty. GetProductVersion and AskAI sit on top: they parse the returned
 * text as JSON and turn failures into a default version or a message for the user. GetResponse
 * sets the ServicePointManager options on every call, and those settings apply to the whole
 * process, not just this request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace nortaLix.Utils
{
    /// <summary>
    /// Posts form-encoded parameters to the licensing, version and AI endpoints and returns the raw
    /// response text; network failures come back as a JSON status string rather than an exception.
    /// </summary>
    class CsWebRequest
    {
        /// <summary>
        /// GetResponse falls back to this endpoint when it is given an empty URL. GetProductVersion
        /// always uses the version endpoint, and AskAI uses the AI endpoint only when no setting
        /// overrides it.
        /// </summary>
        private static readonly string ValneTec_Backend_API_URL = "https://www.addin-vendor.example/php/license.php";
        private static readonly string ValneTec_Version_API_URL = "https://www.addin-vendor.example/php/version.php";
        private static readonly string ValneTec_AI_API_URL = "https://www.addin-vendor.example/php/ai.php";

        /// <summary>
        /// Keys and values are joined as given, with no URL encoding, so a value containing &amp;
        /// or = splits into extra pairs. Example: {a:"1", b:"x"} becomes "a=1&amp;b=x", and an
        /// empty dictionary sends an empty body.
        /// </summary>
        public static string GetRequest(Dictionary<string, string> dicParam, string strUrl = "", string method = "POST")
        {
            string param = "";
            foreach (var item in dicParam)
            {
                string temp = item.Key + "=" + item.Value;
                param += (param == "") ? temp : "&" + temp;
            }

            return GetResponse(param, strUrl, method);
        }

        /// <summary>
        /// Deserializes whatever text comes back. A network failure therefore yields a T built from
        /// {"status":"invalidnetwork"}, and a body that is not JSON throws from JsonConvert.
        /// </summary>
        private static T GetResponseWithJson<T>(Dictionary<string, string> dicParam, string strUrl = "", string method = "POST")
        {
            return JsonConvert.DeserializeObject<T>(GetRequest(dicParam, strUrl, method));
        }

        private static string GetResponse(string param, string strUrl = "", string method = "POST")
        {
            string strResult = "";

            try
            {
                string strUrlGet = (strUrl == "") ? ValneTec_Backend_API_URL : strUrl;

                ServicePointManager.Expect100Continue = true;
                // Assigning the protocol replaces any other enabled protocols with TLS 1.2 alone,
                // for every later request in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strUrlGet);
                req.ContentType = "application/x-www-form-urlencoded";
                req.Method = method;

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(param);

                // ContentLength must be the UTF-8 byte count, not the character count (for
                // example, "é" is one char but two bytes), and it must be set before
                // GetRequestStream is called.
                req.ContentLength = bytes.Length;

                using (Stream os = req.GetRequestStream())
                {
                    os.Write(bytes, 0, bytes.Length);
                }

                WebResponse resp = req.GetResponse();

                using (Stream respStream = resp.GetResponseStream())
                {
                    StreamReader sr = new System.IO.StreamReader(respStream, System.Text.Encoding.UTF8);
                    strResult = sr.ReadToEnd();
                    sr.Close();
                }

                // An empty body is reported with the same status as a failed connection, so
                // callers check a single status value.
                if (strResult == "") strResult = "{\"status\":\"invalidnetwork\"}";

                resp.Close();
            }
            catch
            {
                // Catches everything, including the WebException that GetResponse throws for HTTP
                // error codes, so a server's error text is lost and reported as invalidnetwork.
                strResult = "{\"status\":\"invalidnetwork\"}";
            }

            return strResult;
        }

        /// <summary>
        /// Builds JSON text by hand. String values are quoted without escaping, and any other value
        /// is recursed into as a nested dictionary. Example: {"a":"1","b":{"c":"2"}} gives {"a" :
        /// "1", "b" : {"c" : "2"}}, and an empty dictionary gives {}.
        /// </summary>
        static string MyDictionaryToJson(dynamic dict)
        {
            string json = "{";
            bool bIsFirst = true;

            foreach (var item in dict)
            {
                string sTemp = "";
                string strKey = item.Key;
                dynamic varValue = item.Value;

                if (bIsFirst) { bIsFirst = false; }
                else { json += ", "; }

                if (varValue.GetType() == typeof(string))
                {
                    sTemp = String.Format("\"{0}\" : \"{1}\"", strKey, varValue);
                }
                else
                {
                    string strObj = MyDictionaryToJson(varValue);
                    sTemp = String.Format("\"{0}\" : {1}", strKey, strObj);
                }
                json += sTemp;
            }

            json += "}";
            return json;
        }

        /// <summary>
        /// Encodes the parameters the same way as GetRequest, but sends them with PUT and discards
        /// the response. Failures pass silently because GetResponse swallows them.
        /// </summary>
        private static void PutRequest(Dictionary<string, string> dicParam, string strUrl = "")
        {
            string param = "";
            foreach (var item in dicParam)
            {
                string temp = item.Key + "=" + item.Value;
                param += (param == "") ? temp : "&" + temp;
            }

            GetResponse(param, strUrl, "PUT");
        }

        private static void PutRequestWithJson<T>(Dictionary<string, string> dicParam, string strUrl = "")
        {
            PutRequest(dicParam, strUrl);
        }

        public static string GetProductVersion(string product)
        {
            // Returned unchanged when the request, the parse or the "ver" lookup gives nothing.
            string strVersion = "1.0.0.0";
            try
            {
                dynamic r = JsonConvert.DeserializeObject(GetRequest(new Dictionary<string, string>() { { "product", product } }, ValneTec_Version_API_URL, "POST"));
                // Indexing "ver" on the fallback object yields null rather than throwing, so the
                // default is kept then.
                strVersion = (string)r["ver"] ?? strVersion;
            }
            catch (Exception e)
            {
                // A body that is not JSON makes DeserializeObject throw. That lands here and is
                // written only to the console.
                Console.WriteLine(e.Message);
            }

            return strVersion;
        }

        /// <summary>
        /// Sends a description to the AI service (the RegEdit.AI_URL setting, else the vendor's
        /// endpoint) with act "formula" or "table". Returns null when the answer's status is
        /// "success", else the message to show.
        /// </summary>
        public static string AskAI(string act, string prompt, out JObject answer)
        {
            string url = RegEdit.GetValue(RegEdit.AI_URL, ValneTec_AI_API_URL);
            // Assigned before the parse so the out parameter holds null when the method returns
            // early on a JSON error.
            answer = null;
            try
            {
                // The prompt is URL-encoded because GetRequest joins values raw; act is sent as
                // given. Transport failures never reach the catch below, because GetResponse
                // returns status JSON instead of throwing.
                answer = JObject.Parse(GetRequest(new Dictionary<string, string>() { { "act", act }, { "prompt", HttpUtility.UrlEncode(prompt) } }, url));
            }
            catch (JsonException)
            {
                return "The AI service at " + url + " gave an answer that is not JSON.";
            }

            string status = (string)answer["status"];
            if (status == "success")
            {
                return null;
            }
            // GetResponse produces this status for failed connections, empty bodies and HTTP error
            // codes alike.
            if (status == "invalidnetwork")
            {
                return "The AI service at " + url + " cannot be reached.";
            }
            // Example: {"status":"quota"} with no "message" returns "The AI service refused the
            // request (quota)."; a missing status gives empty parentheses.
            return (string)answer["message"] ?? "The AI service refused the request (" + status + ").";
        }
    }
}
