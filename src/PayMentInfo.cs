/*
 * Serializable holder for four payment strings; the last two are optional in the constructor and
 * stay null when omitted.
 */
using System;
using LitJson;
using UnityEngine;

[Serializable]
public class PayMentInfo
{
    public string infoParam1;
    public string infoParam2;
    public string infoOriginalJson;
    public string infoSignature;

    public PayMentInfo(string param1, string param2, string param3 = null, string param4 = null)
    {
        this.infoParam1 = param1;
        this.infoParam2 = param2;
        this.infoOriginalJson = param3;
        this.infoSignature = param4;
    }
}
