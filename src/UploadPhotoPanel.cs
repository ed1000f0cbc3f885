/*
 * Offers two image sources: the camera button passes true and the album button passes false to
 * pickImageFromDevice. Each returned image goes to successAction, if one is set, and then the
 * panel destroys itself.
 */
using System;
using UnityEngine;


public class UploadPhotoPanel : MonoBehaviour
{
    public GameObject cameraBtn;
    public GameObject albumBtn;
    public Action<Texture2D> successAction;

    protected void Awake ()
    {
        UIEventListener.Get (cameraBtn).onClick = didPressCameraBtn;
        UIEventListener.Get (albumBtn).onClick = didPressAlbumBtn;
    }

	void Start () {
		
	}
	
	void Update () {
		
	}

    void didPressCameraBtn(GameObject btn){
        PhoneNativeEvent.current.pickImageFromDevice (true, image => {
          if(successAction != null)
              successAction(image);
            
            // The panel stays open until the picker calls back.
            Destroy(this.gameObject);
        }
        );
    }

    void didPressAlbumBtn(GameObject btn){
        PhoneNativeEvent.current.pickImageFromDevice (false, image => {
            if(successAction != null)
                successAction(image);

            Destroy(this.gameObject);
        }
        );
    }
}
