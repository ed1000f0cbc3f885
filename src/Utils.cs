/*
 * Static helpers used across the game. They cover keyed lookups with defaults, CSV and matrix
 * parsing from TextAssets, and conversions between epoch seconds or milliseconds and DateTime,
 * compared against NetworkTime.Now. Also included are debug printing, UICamera checks for touches
 * over UI, rounding-up conversions of time and coin into other amounts, reflection field copying,
 * iOS language detection and line geometry. The CSV readers split text into lines, split each line
 * on commas outside quotes, and store each cell as an int, else a float, else a string.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using LitJson;
using DG.Tweening;
using System;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

public static class Utils
{
	/// <summary>
	/// Binds to a native function linked into the iOS player; getSystemLanuage only calls it on
	/// iPhone.
	/// </summary>
	[DllImport("__Internal")]
    private static extern string ios_getSystemLanguage();

	///从字典中取T类型的数据
	public static T2 objectFromDict<T1, T2>(Dictionary<T1, T2> dict, T1 key, T2 defaultValue)
	{
		if (dict.ContainsKey(key))
		{
			return dict[key];
		}
		return defaultValue;
	}

	///从hash表中取对象数据
	public static object objectFromHashtable(Hashtable hash, string key, object defaultValue)
	{
		if (hash.ContainsKey(key))
		{
			return hash[key];
		}
		return defaultValue;
	}

	//从hash表中取T类型的数据
	public static T valueFromHashtable<T>(Hashtable hash, string key, T defaultValue)
	{
		if (hash.ContainsKey(key))
		{
			// The cast throws InvalidCastException when the stored value is not a T. For example,
			// a CSV cell "3" is stored as a boxed int, so reading it as float fails.
			return (T)hash[key];
		}
		return defaultValue;
	}

	//读取csv文件
	public static List<Dictionary<string, object>> readCSV_Dict(TextAsset csv)
	{
		List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
		// Matches a comma only when an even number of quote characters follows it on the line, so
		// a,"b,c",d splits into a, "b,c" and d.
		string pattern = ",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))";
		// Escaped C# string: the regex sees \r\n, \n\r, \n and \r, with two-character breaks
		// listed first so CRLF counts as one break.
		string text = "\\r\\n|\\n\\r|\\n|\\r";
		char[] charactersToTrim = new char[] { '"' };
		string[] array = System.Text.RegularExpressions.Regex.Split(csv.text, text);
		// Empty text or a header line alone gives an empty list.
		if (array.Length <= 1)
		{
			return list;
		}
		string[] array2 = System.Text.RegularExpressions.Regex.Split(array[0], pattern);
		for (int i = 1; i < array.Length; i++)
		{
			string[] array3 = System.Text.RegularExpressions.Regex.Split(array[i], pattern);
			// Rows whose first cell is empty are skipped, including the blank piece left by a
			// trailing newline.
			if (array3.Length != 0 && !(array3[0] == string.Empty))
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				// Cells beyond the header are dropped, and a short row simply lacks the missing
				// keys.
				for (int j = 0; j < array2.Length && j < array3.Length; j++)
				{
					string text2 = array3[j];
					// Strips every leading and trailing quote and removes all backslashes.
					text2 = text2.TrimStart(charactersToTrim).TrimEnd(charactersToTrim).Replace("\\", string.Empty);
					object value = text2;
					int num;
					// int is tried first: "7" becomes int 7, "7.5" becomes float 7.5 and "abc"
					// stays a string.
					if (int.TryParse(text2, out num))
					{
						value = num;
					}
					else
					{
						float num2;
						if (float.TryParse(text2, out num2))
						{
							value = num2;
						}
					}
					dictionary[array2[j]] = value;
				}
				list.Add(dictionary);
			}
		}
		return list;
	}

	//读取csv文件
	public static List<Hashtable> readCSV(TextAsset csv)
	{
		List<Hashtable> list = new List<Hashtable>();
		string pattern = ",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))";
		string text = "\\r\\n|\\n\\r|\\n|\\r";
		char[] charactersToTrim = new char[] { '"' };
		string[] array = System.Text.RegularExpressions.Regex.Split(csv.text, text);
		if (array.Length <= 1)
		{
			return list;
		}
		string[] array2 = System.Text.RegularExpressions.Regex.Split(array[0], pattern);
		for (int i = 1; i < array.Length; i++)
		{
			string[] array3 = System.Text.RegularExpressions.Regex.Split(array[i], pattern);
			if (array3.Length != 0 && !(array3[0] == string.Empty))
			{
				Hashtable hashtable = new Hashtable();
				for (int j = 0; j < array2.Length && j < array3.Length; j++)
				{
					string text2 = array3[j];
					text2 = text2.TrimStart(charactersToTrim).TrimEnd(charactersToTrim);
					// Unlike readCSV_Dict, this keeps backslashes but turns a literal backslash-n
					// into a newline and doubled quotes into one.
					text2 = text2.Replace("\\n", "\n");
					text2 = text2.Replace("\"\"", "\"");
					object value = text2;
					int num;
					if (int.TryParse(text2, out num))
					{
						value = num;
					}
					else
					{
						float num2;
						if (float.TryParse(text2, out num2))
						{
							value = num2;
						}
					}
					hashtable[array2[j]] = value;
				}
				list.Add(hashtable);
			}
		}
		return list;
	}

	//加载csv配置
	public static TextAsset loadCSVFromAssetBundle(string csvPath)
	{
		TextAsset result = null;
		string name = "CommonData/" + csvPath;
		// Loads from Resources under CommonData/; Resources.Load gives null when nothing is found.
		result = (Resources.Load(name) as TextAsset);
		return result;
	}

	//读取csv文件
	public static List<Hashtable> readCommonDataCSV(string csvPath)
	{
		// Returns null, not an empty list, when the asset is missing.
		List<Hashtable> result = null;
		TextAsset textAsset = loadCSVFromAssetBundle(csvPath);
		if (textAsset != null)
		{
			result = readCSV(textAsset);
		}
		return result;
	}

	public static List<List<int>> readMatrix(TextAsset matrix)
	{
		List<List<int>> list = new List<List<int>>();
		string[] separator = new string[]
		{
				"\r\n",
				"\n\r",
				"\n"
		};
		// Blank lines are dropped. Convert.ToInt32 throws FormatException on a cell that is not an
		// integer.
		foreach (string value in matrix.text.Split(separator, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] array = value.Split(new char[]
			{
					','
			});
			List<int> list2 = new List<int>();
			int i = 0;
			while (i < array.Length)
			{
				int item = Convert.ToInt32(array[i]);
				list2.Add(item);
				i++;
			}
			list.Add(list2);
		}
		return list;
	}

	//读取csv中的表格
	public static Dictionary<string, object> readDictionary(TextAsset csv)
	{
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		string text = "\\r\\n|\\n\\r|\\n|\\r";
		string[] array = System.Text.RegularExpressions.Regex.Split(csv.text, text);
		if (array.Length < 1)
		{
			return dictionary;
		}
		foreach (string text2 in array)
		{
			if (isValidString(text2))
			{
				// Each line is key,value and only the first two cells are used. A line without a
				// comma throws at array3[1].
				string[] array3 = text2.Split(new char[]
				{
					',',
				});
				string text3 = array3[0];
				string text4 = array3[1];
				object value = text4;
				int num;
				if (int.TryParse(text4, out num))
				{
					value = num;
				}
				else
				{
					float num2;
					if (float.TryParse(text4, out num2))
					{
						value = num2;
					}
				}
				dictionary[text3] = value;
			}
		}
		return dictionary;
	}

	//交换端
	public static ulong swapEndian32(ulong input)
	{
		// Reverses the four low bytes, so 0x11223344 becomes 0x44332211. Any bits above the low 32
		// are dropped.
		ulong result = (input & 4278190080UL) >> 24 | (input & 16711680UL) >> 8 | (input & 65280UL) << 8 | (input & 255UL) << 24;
		return result;
	}

	//将UTC时间的秒数转化为DateTime
	public static DateTime utcSecondsToDate(double seconds)
	{
		// The epoch has unspecified kind, which ToLocalTime treats as UTC.
		DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		return date.AddSeconds(seconds).ToLocalTime();
	}

	//将本地时间的秒数转化为DateTime
	public static DateTime localSecondsToDate(double seconds)
	{
		DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		// No ToLocalTime here, so the result stays at the unspecified kind.
		DateTime result = date.AddSeconds(seconds);
		return result;
	}

	//将时间戳转化为DateTime
	public static DateTime timestampToDate(double timestamp)
	{
		DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		// Takes milliseconds, unlike utcSecondsToDate.
		return date.AddMilliseconds(timestamp).ToLocalTime();
	}

	//获取当前时间距离1970年1月1日之间的时间间隔
	public static TimeSpan getTimeSpanByNow()
	{
		DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		TimeSpan result = NetworkTime.Now - date;
		return result;
	}

	//将到期时间转化为剩余秒数
	public static long dueTimeToLeftTime(double dueTime)
	{
		// dueTime is in milliseconds and the result is rounded to whole seconds. A due time 90 400
		// ms ahead gives 90, and a past one gives 0.
		DateTime dt = utcSecondsToDate(dueTime / 1000.0);
		TimeSpan ts = dt - NetworkTime.Now;
		int num = Mathf.RoundToInt((float)ts.TotalSeconds);
		if (num < 0)
		{
			num = 0;
		}
		return (long)num;
	}

	//将到期时间转化为剩余秒数
	public static long dueTimeToLeftTime(double dueTime, double currentTime)
	{
		// Both arguments share one unit and the result keeps it: 100.6 and 40 give 61, and a past
		// due time gives 0.
		int num = Mathf.RoundToInt((float)(dueTime - currentTime));
		if (num < 0)
		{
			num = 0;
		}
		return (long)num;
	}

	//将日期转化为时间戳
	public static long dateToTimestamp(DateTime date)
	{
		// An unspecified-kind date is treated as local time when converted to UTC.
		TimeSpan timeSpan = date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0));
		return (long)timeSpan.TotalMilliseconds;
	}

	//是否到期
	public static bool isTimeArrived(double timestamp)
	{
		// Zero or a negative timestamp counts as already reached.
		if (timestamp <= 0.0)
		{
			return true;
		}
		DateTime d = Utils.utcSecondsToDate(timestamp / 1000.0);
		int num = DateTime.Compare(NetworkTime.Now, d);
		if (num >= 0)
		{
			return true;
		}
		return false;
	}

	//json数据转换为int列表
	public static List<int> jsonDataToIntList(JsonData data)
	{
		IList<JsonData> iList = data.ValueAsArray();
		List<int> list = new List<int>();
		for (int i = 0; i < iList.Count; i++)
		{
			list.Add(iList[i].ValueAsInt());
		}
		return list;
	}
	
		//md5加密
	public static string md5Encrypt(string input)
	{
		System.Security.Cryptography.MD5 mD = new System.Security.Cryptography.MD5CryptoServiceProvider();
		// ASCII encoding turns each non-ASCII character into '?' before hashing. The result is 32
		// uppercase hex digits.
		byte[] bytes = System.Text.Encoding.ASCII.GetBytes(input);
		byte[] array = mD.ComputeHash(bytes);
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		for (int i = 0; i < array.Length; i++)
		{
			stringBuilder.Append(array[i].ToString("X2"));
		}
		return stringBuilder.ToString();
	}

	//打印Byte信息
	public static void printByte(byte[] buffer, int readLen, string byteName)
	{
		string text = "printByte===>\n";
		if (byteName != null && byteName.Length > 0)
		{
			text = text + "Byte Name: " + byteName + "\n";
		}
		int num = 0;
		while (num < readLen)
		{
			text += buffer[num].ToString("X2");
			text += ",";
			num++;
		}
		// Drops the trailing comma. With readLen 0 it drops the header's final newline instead.
		text = text.Substring(0, text.Length - 1);
		Debug.Log(text);
	}

	//打印AssetBundle信息
	public static void printAssetBundle(AssetBundle bundle, string bundleName)
	{
		string text = "printAssetBundle===>\n";
		if (bundleName != null && bundleName.Length > 0)
		{
			text = text + "BundleName Name: " + bundleName + "\n";
		}
		if (bundle != null)
		{
			UnityEngine.Object[] array = bundle.LoadAllAssets();
			foreach (UnityEngine.Object obj in array)
			{
				text = text + obj + "\n";
			}
		}
		Debug.Log(text);
	}

	//打印Hashtable信息
	public static void printHashtable(Hashtable hash, string hashName)
	{
		string text = "printHashtable===>\n";
		if (hashName != null && hashName.Length > 0)
		{
			text = text + "Hashtable Name: " + hashName + "\n";
		}
		if (hash != null)
		{
			foreach (object obj in hash)
			{
				DictionaryEntry dictionaryEntry = (DictionaryEntry)obj;
				text = text + dictionaryEntry.Key + "=" + dictionaryEntry.Value + "\n";
			}
		}
		Debug.Log(text);
	}

	//打印Dictionary信息
	public static void printDictionary<T1, T2>(Dictionary<T1, T2> dict, string dictName)
	{
		string text = "printDictionary===>\n";
		if (dictName != null && dictName.Length > 0)
		{
			text = text + "dictName Name: " + dictName + "\n";
		}
		if (dict != null)
		{
			foreach (KeyValuePair<T1, T2> keyValuePair in dict)
			{
				text = text + keyValuePair.Key + "=" + keyValuePair.Value + "\n";
			}
		}
		Debug.Log(text);
	}

	//打印ArrayList信息
	public static void printArrayList(ArrayList list, string listName)
	{
		string text = "printArrayList===>\n";
		if (listName != null && listName.Length > 0)
		{
			text = text + "ArrayList Name: " + listName + "\n";
		}
		if (list != null)
		{
			foreach (object obj in list)
			{
				text = text + obj + "\n";
			}
		}
		Debug.Log(text);
	}

	//打印列表信息
	public static void printList<T>(List<T> list, string listName)
	{
		string text = "printList===>\n";
		if (listName != null && listName.Length > 0)
		{
			text = text + "List Name: " + listName + "\n";
		}
		if (list != null)
		{
			foreach (T t in list)
			{
				text = text + t + "\n";
			}
		}
		Debug.Log(text);
	}

	//字符串是否有效
	public static bool isValidString(this string str)
	{
		// Extension method that returns false for both null and empty strings.
		return str != null && str.Length != 0;
	}

	//手指触摸位置是否在UI上
	public static bool isTouchOnUI()
	{
		Touch[] touches = Input.touches;
		foreach (Touch touch in touches)
		{
			// Returns true as soon as any active touch's ray hits a collider on the layer named
			// UI.
			if (UICamera.Raycast(touch.position))
			{
				if (LayerMask.NameToLayer("UI") == UICamera.lastHit.collider.gameObject.layer)
				{
					return true;
				}
			}
		}
		return false;
	}

	//鼠标触摸位置是否在UI上
	public static bool isMouseOnUI()
	{
		if (UICamera.Raycast(Input.mousePosition))
		{
			// Layer 5 is Unity's built-in UI layer.
			if (UICamera.lastHit.collider.gameObject.layer == 5)
			{
				return true;
			}
		}
		return false;
	}

	public static void runAfterDelay(Action act, float delay)
	{
		if (act != null)
		{
			Loom.QueueOnMainThread(delegate()
			{
				act();
			}, delay);
		}
	}

	public static void safeInvoke(Action act)
	{
		if (act != null)
		{
			act();
		}
	}

	public static int leftTimeToDiamond(long leftTime)
	{
		// Rounds up: a leftTime of 61 gives 3 and 0 gives 0.
		int num = Mathf.CeilToInt((float)leftTime / 30f);
		return num;
	}

	//金币转金条
	public static long coinToDiamond(long coin)
	{
		// Rounds up: 1200 coins give 1 and 1201 give 2.
		long num = (long)Mathf.CeilToInt((float)coin / 1200f);
		return num;
	}

	//金币转钢材
	public static long coinToCube(long coin)
	{
		// Rounds up: 600 coins give 1 and 601 give 2.
		long num = (long)Mathf.CeilToInt((float)coin / 600f);
		return num;
	}

	//属性复制
	public static void propertyCopy(object src, object dst)
	{
		// Includes static and non-public fields. A field is copied only when a destination field
		// has the same name and exact type and is not a constant.
		BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
		FieldInfo[] fields = dst.GetType().GetFields(bindingAttr);
		FieldInfo[] fields2 = src.GetType().GetFields(bindingAttr);
		for (int i = 0; i < fields2.Length; i++)
		{
			FieldInfo srcField = fields2[i];
			FieldInfo fieldInfo = fields.FirstOrDefault((FieldInfo field) => field.Name == srcField.Name);
			if (fieldInfo != null)
			{
				if (!fieldInfo.IsLiteral)
				{
					if (srcField.FieldType == fieldInfo.FieldType)
					{
						fieldInfo.SetValue(dst, srcField.GetValue(src));
					}
				}
			}
		}
	}

	//获取系统语言
	public static SystemLanguage getSystemLanuage()
	{
		SystemLanguage language = Application.systemLanguage;
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// When Unity reports only Chinese, the native language tag decides: a tag starting
			// with zh-Hans gives Simplified and any other tag gives Traditional.
			if(language == SystemLanguage.Chinese)
			{
				string iosLang = ios_getSystemLanguage();
				if(iosLang.StartsWith("zh-Hans"))
				{
					return SystemLanguage.ChineseSimplified;
				}
				else
				{
					return SystemLanguage.ChineseTraditional;
				}
			}
		}

		return language;
	}

	public static int getStrLength(string str)
	{
		if (string.IsNullOrEmpty(str))
		{
			return 0;
		}

		int len = 0;

		// UTF-16 big-endian gives two bytes per char, and zero high bytes are not counted. So
		// "ab中" gives 4: one each for a and b, two for 中.
		byte[] bytes = System.Text.Encoding.BigEndianUnicode.GetBytes(str);
		for (int i = 0; i < bytes.Length; i++)
		{
			if (bytes[i] == 0 && ((i % 2) == 0))
			{
				continue;
			}
			else
			{
				len++;
			}
		}
		return len;
	}

	public static void openInAppWeb(string url)
	{
		if (string.IsNullOrEmpty(url))
		{
			return;
		}

		// White bar, black text and a localized back button built from the "back" key.
		InAppBrowser.DisplayOptions options = new InAppBrowser.DisplayOptions();
		options.hidesTopBar = false;
		options.displayURLAsPageTitle = false;
		options.barBackgroundColor = "#ffffff";
		options.backButtonText = Localization.Get("back");
		options.textColor = "#000000";

		InAppBrowser.OpenURL(url, options); 
	}

	//根据两点所在直线和y值，求直线上的点
	public static Vector3 getPointOnLine_pp(Vector3 p1, Vector3 p2, float y, bool snip)
	{
		// Interpolates x and z at height y: p1 (0,0,0), p2 (2,4,6) and y 2 give (1,2,3). Equal
		// p1.y and p2.y produce infinity or NaN rather than an exception.
		float x = p1.x + (p2.x - p1.x)*(y-p1.y)/(p2.y - p1.y);
		float z = p1.z + (p2.z - p1.z)*(y-p1.y)/(p2.y - p1.y);
		if(snip)
		{
			// Rounds every coordinate to the nearest integer.
			return new Vector3(Mathf.RoundToInt(x), Mathf.RoundToInt(y), Mathf.RoundToInt(z));
		}
		else
		{
			return new Vector3(x, y, z);
		}
	}

	//根据方向向量和点，求相交的另一个点
	public static Vector3 getPointOnLine_vp(Vector3 v, Vector3 p, float y)
	{
		// Follows direction v from p up to height y: v (1,2,0), p at the origin and y 4 give
		// (2,4,0). A v.y of 0 yields infinity or NaN.
		float x = p.x + v.x/v.y*(y-p.y);
		float z = p.z + v.z/v.y*(y-p.y);
		return new Vector3(x, y, z);
	}
}
