/*
 * Collects a phone number, a verification code and a password typed twice, checks them locally,
 * and asks LoginManager to upgrade the current account so it is bound to that number. The verify
 * button sends the number and the phone type picked in the popup list to HttpManager. When that
 * succeeds, a 30-second countdown hides the button until it ends. The upgrade call takes two
 * callbacks. On success it shows a dialog whose button logs out, and it posts "didUpgradeAccount".
 * On failure it maps error codes to localized warnings.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class BindMobilePanel : MonoBehaviour
{
    public UIInput          mobileField;
    public UIInput          verifyField;
    public UIInput          pwField;
    public UIInput          pwConfirmField;
    
    public GameObject       verifyBtn;
    public GameObject       okBtn;
    
    public GameObject       cntNode;
    public UILabel          cntLabel;
    
    /// <summary>
    /// Set by onSelectPhoneType and sent with each verification code request; it keeps its
    /// serialized value until the popup list changes.
    /// </summary>
    [SerializeField]
    private int             phoneType;
    
    protected void Awake()
    {
        UIEventListener.Get(this.verifyBtn).onClick = new UIEventListener.VoidDelegate(this.didPressVerifyBtn);
        UIEventListener.Get(this.okBtn).onClick = new UIEventListener.VoidDelegate(this.didPressOkBtn);
    }
    
    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Checks run in a fixed order and stop at the first failure, so only one warning shows; length
    /// is checked after the two entries are known to match, e.g. "abc" typed twice fails only with
    /// pwTooShort.
    /// </summary>
    public void didPressOkBtn(GameObject btn)
    {
        // Number and code are trimmed but the passwords are not, so spaces count as password
        // characters and both entries must match exactly.
        string phoneNum = this.mobileField.value.Trim();
        string verifyCode = this.verifyField.value.Trim();
        string pw = this.pwField.value;
        string pwConfirm = this.pwConfirmField.value;
        
        if (phoneNum.isValidString() == false) {
            OSD.showWarningOsd(Localization.Get("invalidPhoneNumber"));
            return;
        }
        
        if (verifyCode.isValidString() == false) {
            OSD.showWarningOsd(Localization.Get("invalidVerifyCode"));
            return;
        }
        
        if (pw.isValidString() == false) {
            OSD.showWarningOsd(Localization.Get("emptyPw"));
            return;
        }
        
        if (pwConfirm.isValidString() == false) {
            OSD.showWarningOsd(Localization.Get("emptyPwConfirm"));
            return;
        }
        
        if (pw != pwConfirm) {
            OSD.showWarningOsd(Localization.Get("pwNotMatch"));
            return;
        }
        
        if (pw.Length < 6) {
            OSD.showWarningOsd(Localization.Get("pwTooShort"));
            return;
        }
        
        LoginManager.current.upgradeAccount(phoneNum, pw, verifyCode, ()=>{
            string title = Localization.Get("bindSuccessTitle");
            string content = Localization.Get("bindSuccessContent");
            OSD osd = OSD.ShowOsd(title, content);
            // Logout happens only when the dialog's button is pressed, while the notification
            // below is posted at once.
            osd.btn1Block = delegate(GameObject go) {
                LoginManager.current.logout();
            };
            NotificationCenter.DefaultCenter().postNotification("didUpgradeAccount");
        }, (int errCode)=>{
            string errString = "errcode = " + errCode.ToString();
            // Codes not listed keep the raw text, e.g. 7 shows "errcode = 7".
            switch (errCode) {
            case 1:
                errString = Localization.Get("accountExist");
                break;
            case 2:
                errString = Localization.Get("invalidPhoneNumber");
                break;
            case 5:
                errString = Localization.Get("invalidVerifyCode");
                break;
            }
            
            OSD.showWarningOsd(errString);
        });
    }
    
    public void didPressVerifyBtn(GameObject btn)
    {
        string phoneNum = this.mobileField.value.Trim();
        if (phoneNum.isValidString() == false) {
            OSD.showWarningOsd(Localization.Get("invalidPhoneNumber"));
            return;
        }
        
        HttpManager.sharedManager().fetchVerifyCode(phoneNum, phoneType, (JsonData successInfo)=>{
            
            // The countdown starts only in the success callback, after the server has answered.
            base.StartCoroutine(cntTask());
            
            string title = Localization.Get("verifyCodeTitle");
            string content = Localization.Get("verifyCodeContent");
            OSD osd = OSD.ShowOsd(title, content);
        });
    }
    
    private IEnumerator cntTask()
    {
        // Shows 30, 29, ... 1, one second apart, then restores the button; the label never shows
        // 0.
        int cnt = 30;
        this.cntNode.SetActive(true);
        this.verifyBtn.SetActive(false);
        while (cnt > 0) {
            cntLabel.text = cnt.ToString();
            yield return new WaitForSeconds(1);
            --cnt;
        }
        this.cntNode.SetActive(false);
        this.verifyBtn.SetActive(true);
    }
    
    public void onSelectPhoneType()
    {
        UIPopupList popupList = UIPopupList.current;
        // Stores the 1-based position of the chosen item, e.g. the second entry gives 2; a value
        // not in the list makes IndexOf return -1, so 0 is stored.
        this.phoneType = popupList.items.IndexOf(popupList.value) + 1;
    }
}
