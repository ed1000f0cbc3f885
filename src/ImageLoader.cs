using System.Collections;
using System.IO;
using UnityEngine;

public class ImageLoader : MonoBehaviour
{

    //直接下载图片
    public static ImageLoader sharedLoader()
    {
        return AppDelegate.current.GetComponent<ImageLoader>();
    }

    public void startLoading(string urlStr, System.Action<WWW> completion, System.Action downfail = null, bool isJpg = true)
    {
        // Cache lookup and download must name the file the same way. startLoading, downLoadImage
        // and loadLocalImage all use imageCachePath() followed by urlStr.GetHashCode().
        string filepath = CommonInfo.imageCachePath() + urlStr.GetHashCode();
        if (!File.Exists(filepath))
        {
            StartCoroutine(downLoadImage(urlStr, completion, downfail, isJpg));
        }
        else
        {
            StartCoroutine(loadLocalImage(urlStr, completion, downfail));
        }
    }

    //联网下载图片
    private IEnumerator downLoadImage(string urlStr, System.Action<WWW> completion, System.Action fail, bool isjpg)
    {
        WWW image = new WWW(urlStr);

        yield return image;

        string filePath = CommonInfo.imageCachePath() + urlStr.GetHashCode();


        // The cached file holds the decoded texture re-encoded as JPG or PNG according to isjpg,
        // not the bytes as downloaded.
        if (image.isDone && string.IsNullOrEmpty(image.error))
        {
            byte[] imageData;
            if (isjpg)
            {
                imageData = image.texture.EncodeToJPG();
            }
            else
            {
                imageData = image.texture.EncodeToPNG();
            }

            File.WriteAllBytes(filePath, imageData);

            // completion is called without a null check, unlike fail.
            completion(image);
        }
        else
        {
			if (fail != null) {
				fail ();
			}
        }
    }


    //读取本地缓存图片
    public IEnumerator loadLocalImage(string urlStr, System.Action<WWW> completion, System.Action fail)
    {
        string filePath = "file:///" + CommonInfo.imageCachePath() + urlStr.GetHashCode();


        WWW image = new WWW(filePath);
        yield return image;
        if (image.isDone && string.IsNullOrEmpty(image.error))
        {
            completion(image);
        }
        else
        {
            if (fail != null)
            {
                fail();
            }
        }

    }



    //保存图片
    public void saveImageToLocal(Texture2D texture, string name)
    {
        // Names are hashed like URLs, so saving a texture under a URL string makes startLoading
        // later treat that URL as cached.
        string filePath = CommonInfo.imageCachePath() + name.GetHashCode();
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        byte[] buffer = texture.EncodeToJPG();
        File.WriteAllBytes(filePath, buffer);
    }
}
