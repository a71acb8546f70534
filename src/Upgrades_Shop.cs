/*
 * Credits bought balls and dollars, or the ad removal flag, to saved values: each call reads
 * stored totals, adds, writes back and saves at once.
 */
using UnityEngine;

public class Upgrades_Shop : MonoBehaviour
{
    int total_Ball;
    int total_Dolla;
    public void Purchasing_Gem(int ball, int dolla)
    {
        total_Ball = PlayerPrefs.GetInt("TOTAL_BALL") + ball;
        total_Dolla = PlayerPrefs.GetInt("TOTAL_DOLLA") + dolla;
        PlayerPrefs.SetInt("TOTAL_BALL", total_Ball);
        PlayerPrefs.SetInt("TOTAL_DOLLA", total_Dolla);
        PlayerPrefs.Save();
    }
    public void Buy_No_Ads()
    {
        PlayerPrefs.SetInt("REMOVE_ADS", 1);
        PlayerPrefs.Save();
    }
}
