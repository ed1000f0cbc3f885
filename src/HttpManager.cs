/*
 * Sends the game's HTTP requests as coroutines run on the HttpManager attached to
 * AppDelegate.current. Each public call builds a sub-path, and absoulteUrl picks a server root and
 * port from the path's first segment. getObject sends a GET and postObject sends the body
 * serialized to JSON. Both then read the reply with LitJson, as a JsonData tree or as a typed
 * object T. A transport error goes to the failure callback and a good reply goes to the success
 * callback; either callback may be null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;

public class HttpManager : MonoBehaviour
{
    // 网络请求工具（单例）
    public static HttpManager sharedManager( )
    {
        // GetComponent runs on every call, so this returns null when no HttpManager is attached to
        // the AppDelegate object.
        return AppDelegate.current.GetComponent<HttpManager>();
    }
    
    // 请求地址拼接
    private string absoulteUrl( string subUrl )
    {
        // Only the first path segment picks the server. A sub-path with no '/' is its own module,
        // so "hello-world" falls into the default case.
        string module = subUrl.Split('/')[0];
        
        // 不同模块对应的服务器地址端口
        string root = string.Empty;
        int port = 0;
        
        // "map" paths go to the map root on port 10168, and every other module goes to the game
        // root on 9090. For example, "map/v1/position" becomes
        // "<mapRequestRoot>:10168/map/v1/position" and "game/v1/notice" becomes
        // "<gameRequestRoot>:9090/game/v1/notice".
        switch (module)
        {
            case "map":
                root = UrlPath.mapRequestRoot;
                port = 10168;
                break;
            
            case "game":
            case "user":
            default:
                root = UrlPath.gameRequestRoot;
                port = 9090;
                break;
        }
        
        // subUrl is passed as a format argument, not spliced into the format string, so any braces
        // it contains come through unchanged.
        return string.Format("{0}:{1}/{2}", root, port, subUrl);
    }
    
    // 内容格式
    private Dictionary<string, string> header( )
    {
        // Starts from WWWForm's default headers and overrides Content-Type, because the post body
        // is raw JSON bytes rather than form fields.
        var form = new WWWForm();
        var headers = form.headers;
        headers["Content-Type"] = "application/json";
        return headers;
    }
    
    // 获取数据
    IEnumerator getObject(string urlStr, Action<JsonData> success, Action<WWW> failure)
    {
        // A WWW built from a URL alone sends a GET; the coroutine then waits on it until the reply
        // is complete.
        WWW response = new WWW(urlStr);
        yield return response;
        
        // Only a non-null error counts as failure. A reply with no error but text that is not
        // valid JSON makes JsonMapper throw, which ends the coroutine without calling either
        // callback.
        if (response.error != null)
        {
            Debug.Log("http get failed, error = " + response.error);
            
            if (failure != null)
                failure.Invoke(response);
        }
        else
        {
            // Parses into an untyped JsonData tree that callers index by key, as TestGet does with
            // result["id"].
            JsonData result = JsonMapper.ToObject(response.text);
            if (success != null)
                success(result);
        }
    }
    
    // 获取数据
    IEnumerator getObject<T>(string urlStr, Action<T> success, Action<WWW> failure)
    {
        WWW response = new WWW(urlStr);
        yield return response;
        
        if (response.error != null)
        {
            Debug.Log("http get failed, error = " + response.error);

            if (failure != null)
                failure.Invoke(response);
        }
        else
        {
            // LitJson fills a new T by matching JSON keys to T's member names.
            T result = JsonMapper.ToObject<T>(response.text);
            if (success != null)
                success(result);
        }
    }
    
    // 发送json数据+获取返回数据
    IEnumerator postObject(string urlStr, object body, Action<JsonData> success, Action<WWW> failure)
    {
        // The body object is serialized by LitJson and sent as UTF-8 bytes. Passing post data to
        // WWW makes it a POST.
        string json = JsonMapper.ToJson(body);
        byte[] rawData = Encoding.UTF8.GetBytes(json);
        WWW response = new WWW(urlStr, rawData, header());
        yield return response;
        
        if (response.error != null)
        {
            // The response text is logged next to the error so that any body the server sent with
            // the error is visible.
            Debug.LogFormat("http post failed, error = {0}\n{1}", response.error, response.text);
            
            if (failure != null)
                failure.Invoke(response);
        }
        else
        {
            JsonData result = JsonMapper.ToObject(response.text);
            if (success != null)
                success(result);
        }
    }
    
    // 发送json数据+获取返回数据
    IEnumerator postObject<T>(string urlStr, object body, Action<T> success, Action<WWW> failure)
    {
        string json = JsonMapper.ToJson(body);
        byte[] rawData = Encoding.UTF8.GetBytes(json);
        WWW response = new WWW(urlStr, rawData, header());
        yield return response;
        
        if (response.error != null)
        {
            Debug.LogFormat("http post failed, error = {0}\n{1}", response.error, response.text);
            
            if (failure != null)
                failure.Invoke(response);
        }
        else
        {
            // Same flow as the JsonData overload, except that the reply is mapped into T.
            T result = JsonMapper.ToObject<T>(response.text);
            if (success != null)
                success(result);
        }
    }

    /// <summary>
    /// 发送测试Get请求
    /// </summary>
    public void TestGet()
    {
        // Resolves to the game server on port 9090, since "hello-world" is not "map".
        string urlStr = absoulteUrl ("hello-world");
        IEnumerator task = getObject (urlStr, result => {
            Debug.Log( "result:id=" + result["id"] + ", content=" + result["content"] );
        }, response => {
            Debug.Log( "test get failed" );
        });

        StartCoroutine (task);
    }

    /// <summary>
    /// 发送测试Post请求
    /// </summary>
    public void TestPost()
    {
        string urlStr = absoulteUrl ("hello-world/post/hello");
        // The two values become the JSON body through HelloWorldBody's serialized members.
        HelloWorldBody<int, string> input = new HelloWorldBody<int, string> (12345678, "hello square");
        IEnumerator task = postObject (urlStr, input, result => {
            Debug.Log( "result:id=" + result["id"] + ", content=" + result["content"] );
        }, response => {
            Debug.Log( "test post failed" );
        });

        StartCoroutine (task);
    }

    /// <summary>
    /// 向服务器获取app最新的版本
    /// </summary>
    /// <param name="success">获取成功后的回调，格式>= {"middleVersionNum":"1.2.3","updateUrl":"http://xxx","forceUpdate":0}</param>
    /// <param name="failure">获取失败的回调</param>
    public void fetchAppVersion(Action<JsonData> success, Action<WWW> failure)
    {
        // The publisher value from AppDelegate is cast to int and sent as the platform query
        // parameter.
        int serviceIdx = (int)AppDelegate.current.getPublisher();

        string urlStr = absoulteUrl (string.Format("game/v1/version?platform={0}", serviceIdx));

        Debug.Log("HttpManager=> Start fetching app version...");
        StartCoroutine (getObject (urlStr, success, failure));
    }

    /// <summary>
    /// 获取公告栏内容
    /// </summary>
    /// <param name="success">获取成功回调</param>
    public void fetchNoticeBoard(Action<JsonData> success)
    {
        string urlStr = absoulteUrl ("game/v1/notice");
        Debug.Log ("HttpManager=> Start fetching notice board...");
        // The failure callback is null, so a failed request here is only logged.
        StartCoroutine (getObject (urlStr, success, null));
    }

    /// <summary>
    /// 向服务器获取资源包的信息
    /// </summary>
    /// <param name="success">获取成功后的回调，格式>= {"AssetBundleVersion":"1.2.3","AssetBundlePath":"http://xxx"}</param>
    public void fetchAssetBundleResource(Action<JsonData> success)
    {
        int serviceIdx = (int)AppDelegate.current.getPublisher();

        string urlStr = absoulteUrl (string.Format("game/v1/resversion?platform={0}", serviceIdx));
        
        Debug.Log ("HttpManager=> Start fetching asset bundles...");
        // Same query as fetchAppVersion with a different endpoint; failures are only logged.
        StartCoroutine (getObject (urlStr, success, null));
    }

    /// <summary>
    /// 获取验证码
    /// </summary>
    /// <param name="account">手机号</param>
    /// <param name="phoneType">1 = i6及以上, 2 = 5及以下</param>
    /// <param name="success"></param>
    public void fetchVerifyCode(string account, int phoneType, Action<JsonData> success)
    {
        string urlStr = absoulteUrl ("user/v1/verify/code");

        string userId = UserData.getId ();
        // The publisher sent here is 1 on iPhone and 2 on every other platform.
        int publisher = Application.platform == RuntimePlatform.IPhonePlayer ? 1 : 2;

        // The body carries the phone number, the current user id from UserData, the phoneType
        // given by the caller and the publisher code.
        VerifyCodeBody<string, string, int, int> body = new VerifyCodeBody<string, string, int, int> (account, userId, phoneType, publisher);

        StartCoroutine (postObject (urlStr, body, success, null));
    }

    /// <summary>
    /// 获取视野图
    /// </summary>
    /// <param name="lbs">发送给服务端的lbs</param>
    public void fetchMap(LBSCoordinate lbs, Action<MainSceneMap.MapJson> success, Action<WWW> failure)
    {
        string urlStr = absoulteUrl("map/v1/position");
        

        // The body and this log both send longitude first, then latitude.
        Debug.LogFormat("HttpManager=> Start fetching map, my lbs = ({0},{1})", lbs.lo, lbs.la);
        PositionBody<double, double> input = new PositionBody<double, double> (lbs.lo, lbs.la);

        // Uses the typed overload, so success receives a MapSceneMap-style MainSceneMap.MapJson
        // object rather than a JsonData tree.
        StartCoroutine (postObject <MainSceneMap.MapJson> (urlStr, input, success, failure));
    }

    /// <summary>
    /// 获取地图小区块
    /// </summary>
    /// <param name="blockId">分区ID</param>
    /// <param name="regionId">第几次进入地图（每次进入需要生成不同的数据）</param>
    public void fetchMapBlock(int blockId, int regionId, Action<JsonData> success, Action<WWW> failure)
    {
        // The placeholders pass through absoulteUrl unchanged, because subUrl is a format argument
        // there, not the format string. For example, blockId 7 and regionId 2 give
        // "...?blockId=7&regionIndex=2".
        string urlStr = absoulteUrl("map/v1/block?blockId={0}&regionIndex={1}");
        urlStr = string.Format (urlStr, blockId, regionId);
        StartCoroutine (getObject (urlStr, success, failure));
    }

    /// <summary>
    /// 获取地形
    /// </summary>
    /// <param name="blockId"></param>
    /// <param name="success"></param>
    public void fetchBlockLandform(int blockId, int regionId, Action<JsonData> success, Action<WWW> failure)
    {
        // Built like fetchMapBlock: the placeholders are filled after absoulteUrl has chosen the
        // map server.
        string urlStr = absoulteUrl("map/v1/landform?blockId={0}&regionIndex={1}");
        urlStr = string.Format (urlStr, blockId, regionId);
        StartCoroutine (getObject (urlStr, success, failure));
    }

    /// <summary>
    /// 获取资源点
    /// </summary>
    public void fetchBlockResourcePoint(int blockId, int regionId, Action<JsonData> success, Action<WWW> failure)
    {
        // Same pattern as fetchBlockLandform, for resource points.
        string urlStr = absoulteUrl("map/v1/resourcepoint?blockId={0}&regionIndex={1}");
        urlStr = string.Format (urlStr, blockId, regionId);
        StartCoroutine (getObject (urlStr, success, failure));
    }
    
    /// <summary>
    /// 获取敌人点
    /// </summary>
    public void fetchBlockEnemyPoint(int blockId, int regionId, Action<JsonData> success, Action<WWW> failure)
    {
		// Same pattern as fetchBlockLandform, for enemy points.
		string urlStr = absoulteUrl("map/v1/enemypoint?blockId={0}&regionIndex={1}");
        urlStr = string.Format (urlStr, blockId, regionId);
        StartCoroutine (getObject (urlStr, success, failure));
    }

    /// <summary>
    /// 获取
    /// </summary>
    public void fetchMapRange(int blockId, int regionId, Action<JsonData> success)
    {
		// The path has no version segment, but its first segment is still "map", so it goes to the
		// map server.
		string urlStr = absoulteUrl("map/lola");
        MapRangeBody<int, int> input = new MapRangeBody<int, int> (blockId, regionId);
        StartCoroutine (postObject (urlStr, input, success, null));
    }

    /// <summary>
    /// 获取某个小区块的四周相邻区块的其中一排
    /// </summary>
    /// <param name="blockId">分区ID</param>
    /// <param name="direction">方向</param>
    public void fetchBlockRow(int blockId, int regionId, MapDirection direction, Action<JsonData> success)
    {
		string urlStr = absoulteUrl("map/blockdir");

        // The body order is blockId, direction, regionId, which differs from this method's
        // parameter order.
        BlockRowBody<int, MapDirection, int> input = new BlockRowBody<int, MapDirection, int> (blockId, direction, regionId);
        StartCoroutine (postObject (urlStr, input, success, null));
    }

    /// <summary>
    /// 登录
    /// </summary>
    /// <param name="account">帐号</param>
    /// <param name="pw">密码</param>
    /// <param name="serverIdx">服务器编号</param>
    /// <param name="success">成功回调</param>
    /// <param name="failure">失败回调</param>
    public void commitLogin(string account, string pw, int serverIdx, Action<JsonData> success, Action<WWW> failure)
    {
		string urlStr = absoulteUrl("user/v1/login");

        // The publisher sent here is 2 on Android and 1 on every other platform.
        int publisher = Application.platform == RuntimePlatform.Android ? 2 : 1;
        LoginBody<string, string, int, int> input = new LoginBody<string, string, int, int>( account, pw, serverIdx, publisher);

        StartCoroutine (postObject (urlStr, input, success, failure));
    }

    /// <summary>
    /// 匿名登录
    /// </summary>
    /// <param name="response">成功回调</param>
    /// <param name="failure">失败回调</param>
    public void commitAnonymousLogin(Action<JsonData> response, Action<WWW> failure)
    {
		// Posts a CreateUserBody made with no arguments; no account data comes from the caller.
		string urlStr = absoulteUrl("user/v1/create");

        CreateUserBody input = new CreateUserBody ();
        StartCoroutine (postObject (urlStr, input, response, failure));
    }

    /// <summary>
    /// 正式登录(备用)
    /// </summary>
    /// <param name="account"></param>
    /// <param name="pw"></param>
    /// <param name="success"></param>
    /// <param name="failure"></param>
    public void commitReg(string account, string pw, Action<JsonData> success, Action<JsonData> failure)
    {
        failure (null);
    }

    /// <summary>
    /// 匿名登录转正式登录
    /// </summary>
    /// <param name="account">手机号</param>
    /// <param name="pw">密码</param>
    /// <param name="verifyCode">验证码</param>
    public void commitAnonymousToFormal(string account, string pw, string userId, 
        string verifyCode, Action<JsonData> success, Action<WWW> failure)
    {
		string urlStr = absoulteUrl("user/v1/upgrade");

        int publisher = Application.platform == RuntimePlatform.Android ? 2 : 1;

        // userId goes first in the body, ahead of account, password and verify code, which differs
        // from the parameter order.
        UpgradeBody<string, string, string, string, int> input = new UpgradeBody<string, string, string, string, int> (userId, account, pw, verifyCode, publisher);
        StartCoroutine (postObject (urlStr, input, success, failure));
    }

    /// <summary>
    /// 获取服务器列表
    /// </summary>
    /// <param name="response">服务器列表</param>
    public void fetchServerList(Action<JsonData> response)
    { 
		// The failure callback is null, so the caller hears nothing when this request fails.
		string urlStr = absoulteUrl("game/v1/server");
        StartCoroutine (getObject (urlStr, response, null));
    }
}
