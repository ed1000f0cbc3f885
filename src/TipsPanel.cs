/*
 * Holds a single content label and has no behaviour of its own.
 */
using UnityEngine;

public class TipsPanel : MonoBehaviour
{
    public UILabel contentLabel;

    void Start()
    {

    }

    void Update()
    {

    }
}
