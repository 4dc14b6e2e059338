/*
 * Sends requests to back-end services and unwraps their replies. Every GetWebService overload ends
 * in GetWebServiceStr, which builds a ReqContext with the global session, function code and method
 * name, and puts the parameter into DATA_CONTENT as UTF-8 Base64. getWebService serializes the
 * request and sends it through the WCF client or, for PSS, as a REST POST. The reply is a JSON
 * envelope whose DATA_CONTENT is Base64 text; a DATA_TYPE of EXCEPTION becomes a thrown Exception
 * carrying the server's MESSAGE.
 */
using SylaBex.AttendanceClassAccess.GenericRequestWebService_NK;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using RestSharp;

namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 公共功能类
    /// </summary>
    public class Common
    {
        #region"用户功能"
        /// <summary>
        /// 获取请求结果
        /// </summary>
        /// <param name="funcid">功能代码</param>
        /// <param name="ioId">方法名称</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public static string GetWebServiceStr(string funcid, string ioId, string param)
        {
            // Without a service type, the NK service is used.
            return GetWebServiceStr(funcid, ioId, param, ServiceEnum.NK);
        }
        /// <summary>
        /// 获取请求结果
        /// </summary>
        /// <param name="funcid">功能代码</param>
        /// <param name="ioId">方法名称</param>
        /// <param name="param">参数</param>
        /// <param name="serviceType">服务类型</param>
        /// <returns></returns>
        public static string GetWebServiceStr(string funcid, string ioId, string param, ServiceEnum serviceType) 
        {
            var req = new ReqContext();
            var str = param;
            // An empty or null parameter is sent without encoding; otherwise "{}", for example,
            // becomes the UTF-8 bytes 7B 7D and is sent as "e30=".
            if (!string.IsNullOrEmpty(str))
            {
                #region"编码"
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
                str = System.Convert.ToBase64String(bytes);
                #endregion
            }
            req.SESSION_ID = SylaBex.GlobalValue.Instance.SessionId;
            req.IO_ID = ioId;
            req.DATA_CONTENT = str;
            req.F_ID = funcid;
            var ret = getWebService(req, serviceType);
            // An empty reply, which getWebService gives when no PSS server is configured or the
            // service type matches no branch, is returned without parsing.
            if (ret == "")
                return "";
            //---------------------------解析JSON------------------------

            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var json = serializer.Deserialize<Dictionary<string, object>>(ret);
            // The reply must contain both DATA_CONTENT and DATA_TYPE; a missing key throws
            // KeyNotFoundException, and text that is not valid Base64 throws FormatException.
            var data_content = Convert.FromBase64String((Convert.ToString(json["DATA_CONTENT"])));
            var result = System.Text.Encoding.UTF8.GetString(data_content);
            // An EXCEPTION reply holds a JSON object in DATA_CONTENT, and its MESSAGE becomes the
            // text of the thrown Exception.
            if (json["DATA_TYPE"].ToString() == "EXCEPTION")
            {
                var excep = serializer.Deserialize<Dictionary<string, object>>(result);
                throw new Exception(Convert.ToString(excep["MESSAGE"]));
            }
            return result;
        }

        /// <summary>
        /// Sends the same request as GetWebServiceStr, always to the NK service, but takes the
        /// reply envelope apart by hand instead of with a JSON parser.
        /// </summary>
        public static string GetWebServiceFileContent(string funcid, string ioId, string param)
        {
            var req = new ReqContext();
            if (!string.IsNullOrEmpty(param))
            {
                #region"编码"
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(param);
                param = System.Convert.ToBase64String(bytes);
                #endregion
            }
            req.SESSION_ID = SylaBex.GlobalValue.Instance.SessionId;
            req.IO_ID = ioId;
            req.DATA_CONTENT = param;
            req.F_ID = funcid;
           
            var ret = getWebService(req);
            //---------------------------解析JSON------------------------
            ret = ret.Replace("\r\n", "").Replace("\"","").Trim();

            // With line breaks and quotes already removed, dropping the first and last characters
            // turns {"DATA_CONTENT":"e30=","DATA_TYPE":"OBJECT"} into
            // DATA_CONTENT:e30=,DATA_TYPE:OBJECT, which the comma and colon splits below take
            // apart; this holds only while no envelope value contains a comma or colon, and Base64
            // text has neither.
            ret = ret.Remove(ret.Length-1,1).Remove(0,1);
            String[] jsonStr = ret.Split(',');  //jsonStr[0】 数据  jsonStr【1】数据类型
            var type = "";
            foreach (var item in jsonStr)
            {
                String[] tmp = item.Split(':');
                // Keys are matched with Contains, and a later match overwrites an earlier one.
                if (tmp[0].Contains("DATA_CONTENT")) ret = tmp[1];
                if (tmp[0].Contains("DATA_TYPE")) type = tmp[1];
            }

            var data_content = Convert.FromBase64String(ret);
            var result = System.Text.Encoding.UTF8.GetString(data_content);
            if (type.Contains("EXCEPTION"))
            {
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var excep = serializer.Deserialize<Dictionary<string, object>>(result);
                throw new Exception(Convert.ToString(excep["MESSAGE"]));
            }
            return result;
        }
        /// <summary>
        /// 获取请求结果
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <param name="param">参数类</param>
        /// <returns></returns>
        public static string GetWebServiceStr(string funcid, string ioId, Object param)
        {
            // Json.NET serializes the object first, so a null parameter is sent as the text null.
            // A string argument picks the string overload and is sent raw, but a string typed as
            // object is serialized into a quoted JSON string.
            return GetWebServiceStr(funcid, ioId, JsonConvert.SerializeObject(param));
        }
        public static string GetWebServiceStr(string funcid, string ioId, Object param, ServiceEnum serviceType)
        {
            return GetWebServiceStr(funcid, ioId, JsonConvert.SerializeObject(param), serviceType);
        }
        /// <summary>
        /// 获取请求结果
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <returns></returns>
        public static string GetWebServiceStr(string funcid, string ioId)
        {
            return GetWebServiceStr(funcid, ioId, "");
        }
        /// <summary>
        /// 获取请求结果
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public static string GetWebServiceStr(string funcid, string ioId, ServiceEnum serviceType)
        {
            return GetWebServiceStr(funcid, ioId, "", serviceType);
        }
        #endregion
       
        #region"公共方法"
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId)
        {
            return GetWebService(funcid, ioId, "");
        }
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid">功能代码</param>
        /// <param name="ioId">方法名称</param>
        /// <param name="serviceType">服务类型</param>  
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId, ServiceEnum serviceType)
        {
            return GetWebService(funcid, ioId, "", serviceType);
        }
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <param name="param">参数类</param>
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId, object param)
        {
            var ret = GetWebServiceStr(funcid, ioId, param);
            // Json.NET returns the parsed reply as a JObject, JArray or plain value for the caller
            // to cast.
            return JsonConvert.DeserializeObject(ret);
        }
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid"></param>
        /// <param name="ioId"></param>
        /// <param name="param">参数类</param>
        /// <param name="serviceType">服务类型</param>
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId, object param, ServiceEnum serviceType)
        {
            var ret = GetWebServiceStr(funcid, ioId, param, serviceType);
            return JsonConvert.DeserializeObject(ret);
        }
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid">功能代码</param>
        /// <param name="ioId">方法名称</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId, string param)
        {
            var ret = GetWebServiceStr(funcid, ioId, param);
            return JsonConvert.DeserializeObject(ret);
        }
        /// <summary>
        /// 返回json对象
        /// </summary>
        /// <param name="funcid">功能代码</param>
        /// <param name="ioId">方法名称</param>
        /// <param name="param">参数</param>
        /// <param name="serviceType">服务类型</param>
        /// <returns></returns>
        public static object GetWebService(string funcid, string ioId, string param, ServiceEnum serviceType)
        {
            var ret = GetWebServiceStr(funcid, ioId, param, serviceType);
            return JsonConvert.DeserializeObject(ret);
        }
        
        /// <summary>
        /// 获取请求结果(带超时)
        /// </summary>
        /// <param name="req">请求参数</param>
        /// <returns></returns>
        private static string getWebService(ReqContext req, ServiceEnum serviceType = ServiceEnum.NK)
        {
            // Sends the serialized request and returns the raw reply text. NK and MC both build
            // the client from the GenericRequestWebService_NK proxy, and PSS posts to the REST
            // endpoint.
            var ret = "";
            try
            {
                if (serviceType == ServiceEnum.NK)
                {
                    var service = new GenericRequestWebServiceClient();
                    ret = JsonConvert.SerializeObject(req);
                    // The request is logged before it is sent, so a failed call still leaves it in
                    // the debug log when debugging is on.
                    LogMgr.Instance.Debugger(maskSession(req, ret));
                    ret = service.doRequest(ret);
                }
                else if (serviceType == ServiceEnum.MC)
                {
                    var service = new SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebServiceClient();
                    ret = JsonConvert.SerializeObject(req);
                    LogMgr.Instance.Debugger(maskSession(req, ret));
                    ret = service.doRequest(ret);
                }
                else if (serviceType == ServiceEnum.PSS)
                {
                    // PSS is used only when the global data holds a "pssserver" entry; without it
                    // the request is skipped and "" is returned.
                    if (!SylaBex.GlobalValue.Instance.Datas.ContainsKey("pssserver"))
                    {
                        return "";
                    }
                    ret = JsonConvert.SerializeObject(req);
                    // PssServer is joined without a separator, so it must end with a slash for the
                    // path to become <server>/rest/genericrequest/dorequest.
                    var client = new RestClient(String.Format("{0}rest/", SylaBex.GlobalValue.Instance.PssServer));
                    // The timeout is in milliseconds, so 100000 is 100 seconds.
                    client.Timeout = 100000;
                    var postText = new RestRequest("genericrequest/dorequest", Method.POST);
                    postText.AddParameter("requestContent", ret);
                    var response = client.Execute(postText);
                    // Any status other than 200 throws, with RestSharp's ErrorMessage as the text.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new Exception(response.ErrorMessage);
                    }
                    ret = response.Content;
                }
            }
            catch (Exception ex)
            {
                // WCF endpoint and communication failures become one generic network message;
                // EndpointNotFoundException derives from CommunicationException, so the second
                // test covers both. Other exceptions, including the PSS status exception, are
                // rethrown.
                if (ex is System.ServiceModel.EndpointNotFoundException || ex is System.ServiceModel.CommunicationException)
                {
                    throw new Exception("网络中断，请稍后重试!");
                }
                else
                    throw ex;
            }
            return ret;
        }

        /// <summary>
        /// 日志中隐藏会话标识
        /// </summary>
        private static string maskSession(ReqContext req, string json)
        {
            // String.Replace rejects an empty search string with ArgumentException, so an empty or
            // null session id returns the JSON unchanged.
            if (string.IsNullOrEmpty(req.SESSION_ID)) return json;
            return json.Replace(req.SESSION_ID, "******");
        }
        #endregion

        #region"参数设置"

        /// <summary>
        /// 获取单一参数设置的表
        /// </summary>
        /// <param name="key">根据key获取单一参数设置的表</param>
        /// <returns></returns>
        public static String GetGlobalValue(string key)
        {
            // Reads the GlobalParam row whose param_key equals key and returns its param_value as
            // text, or "" when no row comes back.
            var conds = new SqlConds();
            conds.Add("param_key", key);
            var bindItem = WebService.RetrieveBindItem("GlobalParam", conds);
            if (bindItem != null)
                return bindItem["param_value"].ToString();
            return "";
        }
        #endregion
    }
}
