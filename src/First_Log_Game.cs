/*
 * Seeds and migrates the saved game state in PlayerPrefs when this component wakes. Awake first
 * runs two one-off repairs (clamping a saiyan level and defaulting four boss challenger values),
 * then calls five group methods that each write default stats for a set of characters, and finally
 * writes the fresh-install defaults. Every block is gated by its own integer flag key, which is
 * set to 1 once the block has run. PlayerPrefs.GetInt returns 0 for a missing key, so an absent
 * flag counts as not yet run. Because the flags are separate, a block not yet run can still fire
 * on an existing save without redoing the others.
 */
using UnityEngine;

public class First_Log_Game : MonoBehaviour 
{
    /// <summary>
    /// Read from FIRST_LOG_GAME; 0 or below means the fresh-install defaults at the end of Awake
    /// have not been written yet.
    /// </summary>
    int first_Login_Game;
    /// <summary>
    /// This and the next four fields hold the run-once flags of the five Set_ methods, each read
    /// from its own key and set to 1 after that method writes its defaults.
    /// </summary>
    int first_Gohan_Set_Ablity;
    int first_Veto_Jjren_BlackGo_Save;
    int first_Bloly_Gota_Save;
    int first_Fusion_TruHan_Goly_Goren_Save;
    int first_Bro_Ren_Save;
    /// <summary>
    /// Mirrors of BOSS_CHANLLENGER_1 to _4, read and defaulted in Awake.
    /// </summary>
    int boss_chanllenger_Level_1;
    int boss_chanllenger_Level_2;
    int boss_chanllenger_Level_3;
    int boss_chanllenger_Level_4;
    /// <summary>
    /// Flag for the one-off VETO_SAIYA_LEVEL clamp in Awake.
    /// </summary>
    int set_New_Veto_Level;
    int veto_Saiyan_Level;
    /// <summary>
    /// Unity runs Awake before any Start in the scene, so components that read these keys in Start
    /// already see the seeded values.
    /// </summary>
    void Awake()
    {
        set_New_Veto_Level = PlayerPrefs.GetInt("SET_NEW_VETO");
        veto_Saiyan_Level = PlayerPrefs.GetInt("VETO_SAIYA_LEVEL");
        // One-off migration on a save that has never had the SET_NEW_VETO flag: a stored
        // VETO_SAIYA_LEVEL of 6 or more is lowered to 6, so 9 becomes 6 while 4 is left alone. The
        // flag is then set so later launches skip this.
        if (set_New_Veto_Level <= 0)
        {
            if (veto_Saiyan_Level >= 6 )
            {
                veto_Saiyan_Level = 6;
                PlayerPrefs.SetInt("VETO_SAIYA_LEVEL", veto_Saiyan_Level);
            }
            set_New_Veto_Level = 1;
            PlayerPrefs.SetInt("SET_NEW_VETO", set_New_Veto_Level);
        }
        // Any boss challenger value that is exactly 0, including a missing key, is raised to 1; a
        // negative stored value is kept because only equality with 0 is tested.
        boss_chanllenger_Level_1 = PlayerPrefs.GetInt("BOSS_CHANLLENGER_1");
        boss_chanllenger_Level_2 = PlayerPrefs.GetInt("BOSS_CHANLLENGER_2");
        boss_chanllenger_Level_3 = PlayerPrefs.GetInt("BOSS_CHANLLENGER_3");
        boss_chanllenger_Level_4 = PlayerPrefs.GetInt("BOSS_CHANLLENGER_4");
        if (boss_chanllenger_Level_1 == 0)
        {
            boss_chanllenger_Level_1 = 1;
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_1",1);
        }
        if (boss_chanllenger_Level_2 == 0)
        {
            boss_chanllenger_Level_2 = 1;
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_2", 1);
        }
        if (boss_chanllenger_Level_3 == 0)
        {
            boss_chanllenger_Level_3 = 1;
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_3", 1);
        }
        if (boss_chanllenger_Level_4 == 0)
        {
            boss_chanllenger_Level_4 = 1;
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_4", 1);
        }

        // Each call checks its own flag, so on an existing save only groups whose flag is still 0
        // or below write anything, and each group that runs calls PlayerPrefs.Save itself.
        Set_Gohan_Ablity();
        Set_Veto_Jjren_BlackGo_Ablity();
        Set_Bloly_Gota_Save();
        Set_Fusion_Truhan_Goly_Goren_Save();
        Set_Bro_Ren_Ablity();
        first_Login_Game = PlayerPrefs.GetInt("FIRST_LOG_GAME");
        // Fresh-install defaults: level progress to 1; currency, challenge, box and ad keys to 0;
        // and, for the three starting characters, zeroed stats with only skill 1 and combo at 1.
        // These keys are written only here, so once FIRST_LOG_GAME is set they are never reset by
        // this class.
        if (first_Login_Game <= 0)
        {
            PlayerPrefs.SetInt("LEVELS", 1);
            // Rewrites the four boss challenger keys to 1, the same value the repair above gives a
            // 0 entry.
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_1", 1);
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_2", 1);
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_3", 1);
            PlayerPrefs.SetInt("BOSS_CHANLLENGER_4", 1);
            PlayerPrefs.SetInt("TOTAL_DOLLA", 0);
            PlayerPrefs.SetInt("GET_CHEAP", 0);
            PlayerPrefs.SetInt("P_CHALLENGE_1", 0);
            PlayerPrefs.SetInt("P_CHALLENGE_2", 0);
            PlayerPrefs.SetInt("P_CHALLENGE_3", 0);
            PlayerPrefs.SetInt("P_CHALLENGE_4", 0);
            PlayerPrefs.SetInt("P_CHALLENGE_5", 0);
            PlayerPrefs.SetInt("B_CHALLENGE_1", 0);
            PlayerPrefs.SetInt("B_CHALLENGE_2", 0);
            PlayerPrefs.SetInt("B_CHALLENGE_3", 0);
            PlayerPrefs.SetInt("B_CHALLENGE_4", 0);
            PlayerPrefs.SetInt("B_CHALLENGE_5", 0);
            PlayerPrefs.SetInt("GET_EARN_BALL_REWARD_LEVEL", 0);
            PlayerPrefs.SetInt("REMOVE_ADS", 0);
            PlayerPrefs.SetInt("BOX_1", 0);
            PlayerPrefs.SetInt("BOX_2", 0);
            PlayerPrefs.SetInt("BOX_3", 0);
            PlayerPrefs.SetInt("BOX_4", 0);
            PlayerPrefs.SetInt("BOX_5", 0);
            PlayerPrefs.SetInt("WATCH_VIDEO", 0);
            PlayerPrefs.SetInt("LIKE", 0);
            PlayerPrefs.SetInt("GOKU_HEALTH", 0);
            PlayerPrefs.SetInt("GOKU_MANA", 0);
            PlayerPrefs.SetInt("GOKU_DAME", 0);
            PlayerPrefs.SetInt("GOKU_SKILL_1", 1);
            PlayerPrefs.SetInt("GOKU_SKILL_2", 0);
            PlayerPrefs.SetInt("GOKU_SKILL_3", 0);
            PlayerPrefs.SetInt("GOKU_COMBO", 1);
            PlayerPrefs.SetInt("GOKU_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("GOKU_LEVEL", 0);
            PlayerPrefs.SetInt("GOK_EXP", 0);
            PlayerPrefs.SetInt("VEGITA_HEALTH", 0);
            PlayerPrefs.SetInt("VEGITA_MANA", 0);
            PlayerPrefs.SetInt("VEGITA_DAME", 0);
            PlayerPrefs.SetInt("VEGITA_SKILL_1", 1);
            PlayerPrefs.SetInt("VEGITA_SKILL_2", 0);
            PlayerPrefs.SetInt("VEGITA_SKILL_3", 0);
            PlayerPrefs.SetInt("VEGITA_COMBO", 1);
            PlayerPrefs.SetInt("VEGITA_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("VEGITA_LEVEL", 0);
            PlayerPrefs.SetInt("VETA_EXP", 0);
            PlayerPrefs.SetInt("TRUNKS_HEALTH", 0);
            PlayerPrefs.SetInt("TRUNKS_MANA", 0);
            PlayerPrefs.SetInt("TRUNKS_DAME", 0);
            PlayerPrefs.SetInt("TRUNKS_SKILL_1", 1);
            PlayerPrefs.SetInt("TRUNKS_SKILL_2", 0);
            PlayerPrefs.SetInt("TRUNKS_SKILL_3", 0);
            PlayerPrefs.SetInt("TRUNKS_COMBO", 1);
            PlayerPrefs.SetInt("TRUNKS_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("TRUNKS_LEVEL", 0);
            PlayerPrefs.SetInt("TRUN_EXP", 0);
            PlayerPrefs.SetInt("TOTAL_POINT", 5);
            PlayerPrefs.SetInt("TOTAL_BALL", 999999999);
            PlayerPrefs.SetInt("TOTAL_DP", 999999999);
            // Preselects character number 1; the number is only stored here.
            PlayerPrefs.SetInt("CHARACTER_SELECT", 1);
            first_Login_Game = 1;
            PlayerPrefs.SetInt("FIRST_LOG_GAME", first_Login_Game);
            // Writes every key set in this block to disk in one call.
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Writes Gohan's starting record once under GOHAN_SET_ABLITY: zero health, mana and damage
    /// with only the first skill and combo at 1, the same pattern the first-login block uses for
    /// the three starting characters.
    /// </summary>
    void Set_Gohan_Ablity()
    {
        first_Gohan_Set_Ablity = PlayerPrefs.GetInt("GOHAN_SET_ABLITY");
        if (first_Gohan_Set_Ablity <= 0)
        {
            PlayerPrefs.SetInt("GOHAN_HEALTH", 0);
            PlayerPrefs.SetInt("GOHAN_MANA", 0);
            PlayerPrefs.SetInt("GOHAN_DAME", 0);
            PlayerPrefs.SetInt("GOHAN_SKILL_1", 1);
            PlayerPrefs.SetInt("GOHAN_SKILL_2", 0);
            PlayerPrefs.SetInt("GOHAN_SKILL_3", 0);
            PlayerPrefs.SetInt("GOHAN_COMBO", 1);
            PlayerPrefs.SetInt("GOHAN_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("GOHAN_LEVEL", 0);
            PlayerPrefs.SetInt("GOH_EXP", 0);
            first_Gohan_Set_Ablity = 1;
            PlayerPrefs.SetInt("GOHAN_SET_ABLITY", first_Gohan_Set_Ablity);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Seeds two characters under the single flag BLOLY_GOTA_SET_ABLITY, so they are always
    /// initialised together; unlike the starting characters they get non-zero base health, mana and
    /// damage.
    /// </summary>
    void Set_Bloly_Gota_Save()
    {
        first_Bloly_Gota_Save = PlayerPrefs.GetInt("BLOLY_GOTA_SET_ABLITY");
        if (first_Bloly_Gota_Save <= 0)
        {
            PlayerPrefs.SetInt("BLOLY_HEALTH", 600);
            PlayerPrefs.SetInt("BLOLY_MANA", 100);
            PlayerPrefs.SetInt("BLOLY_DAME", 800);
            PlayerPrefs.SetInt("BLOLY_SKILL_1", 1);
            PlayerPrefs.SetInt("BLOLY_SKILL_2", 0);
            PlayerPrefs.SetInt("BLOLY_SKILL_3", 0);
            PlayerPrefs.SetInt("BLOLY_COMBO", 1);
            PlayerPrefs.SetInt("BLOLY_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("BLOLY_LEVEL", 0);
            PlayerPrefs.SetInt("BLOLY_EXP", 0);

            PlayerPrefs.SetInt("GOTA_HEALTH", 700);
            PlayerPrefs.SetInt("GOTA_MANA", 100);
            PlayerPrefs.SetInt("GOTA_DAME", 900);
            PlayerPrefs.SetInt("GOTA_SKILL_1", 1);
            PlayerPrefs.SetInt("GOTA_SKILL_2", 0);
            PlayerPrefs.SetInt("GOTA_SKILL_3", 0);
            PlayerPrefs.SetInt("GOTA_COMBO", 1);
            PlayerPrefs.SetInt("GOTA_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("GOTA_LEVEL", 0);
            PlayerPrefs.SetInt("GOTA_EXP", 0);
            first_Bloly_Gota_Save = 1;
            PlayerPrefs.SetInt("BLOLY_GOTA_SET_ABLITY", first_Bloly_Gota_Save);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Same run-once pattern for three characters under FUSION_TRUHAN_GOLY_GOREN_SET_ABLITY; GOLY
    /// and GOREN share identical base values of 1200 health, 250 mana and 1300 damage.
    /// </summary>
    void Set_Fusion_Truhan_Goly_Goren_Save()
    {
        first_Fusion_TruHan_Goly_Goren_Save = PlayerPrefs.GetInt("FUSION_TRUHAN_GOLY_GOREN_SET_ABLITY");
        if (first_Fusion_TruHan_Goly_Goren_Save <= 0)
        {
            PlayerPrefs.SetInt("TRUHAN_HEALTH", 800);
            PlayerPrefs.SetInt("TRUHAN_MANA", 100);
            PlayerPrefs.SetInt("TRUHAN_DAME", 900);
            PlayerPrefs.SetInt("TRUHAN_SKILL_1", 1);
            PlayerPrefs.SetInt("TRUHAN_SKILL_2", 0);
            PlayerPrefs.SetInt("TRUHAN_SKILL_3", 0);
            PlayerPrefs.SetInt("TRUHAN_COMBO", 1);
            PlayerPrefs.SetInt("TRUHAN_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("TRUHAN_LEVEL", 0);
            PlayerPrefs.SetInt("TRUHAN_EXP", 0);

            PlayerPrefs.SetInt("GOLY_HEALTH", 1200);
            PlayerPrefs.SetInt("GOLY_MANA", 250);
            PlayerPrefs.SetInt("GOLY_DAME", 1300);
            PlayerPrefs.SetInt("GOLY_SKILL_1", 1);
            PlayerPrefs.SetInt("GOLY_SKILL_2", 0);
            PlayerPrefs.SetInt("GOLY_SKILL_3", 0);
            PlayerPrefs.SetInt("GOLY_COMBO", 1);
            PlayerPrefs.SetInt("GOLY_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("GOLY_LEVEL", 0);
            PlayerPrefs.SetInt("GOLY_EXP", 0);

            PlayerPrefs.SetInt("GOREN_HEALTH", 1200);
            PlayerPrefs.SetInt("GOREN_MANA", 250);
            PlayerPrefs.SetInt("GOREN_DAME", 1300);
            PlayerPrefs.SetInt("GOREN_SKILL_1", 1);
            PlayerPrefs.SetInt("GOREN_SKILL_2", 0);
            PlayerPrefs.SetInt("GOREN_SKILL_3", 0);
            PlayerPrefs.SetInt("GOREN_COMBO", 1);
            PlayerPrefs.SetInt("GOREN_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("GOREN_LEVEL", 0);
            PlayerPrefs.SetInt("GOREN_EXP", 0);
            first_Fusion_TruHan_Goly_Goren_Save = 1;
            PlayerPrefs.SetInt("FUSION_TRUHAN_GOLY_GOREN_SET_ABLITY", first_Fusion_TruHan_Goly_Goren_Save);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Besides three characters' stats, this block writes every *_UNLOCK key: four characters
    /// unlocked (1) and nine locked (0). Those unlock keys live under this flag, so the unlock
    /// state of characters seeded by the other Set_ methods is set here, not in their own blocks.
    /// </summary>
    void Set_Veto_Jjren_BlackGo_Ablity()
    {
        first_Veto_Jjren_BlackGo_Save = PlayerPrefs.GetInt("VETO_JJREN_BLACKGO_SET_ABLITY");
        if (first_Veto_Jjren_BlackGo_Save <= 0)
        {
            PlayerPrefs.SetInt("GOK_UNLOCK", 1);
            PlayerPrefs.SetInt("VETA_UNLOCK", 1);
            PlayerPrefs.SetInt("TRUN_UNLOCK", 1);
            PlayerPrefs.SetInt("GOHA_UNLOCK", 1);
            PlayerPrefs.SetInt("B_GOK_UNLOCK", 0);
            PlayerPrefs.SetInt("JJREN_UNLOCK", 0);
            PlayerPrefs.SetInt("VETO_UNLOCK", 0);
            PlayerPrefs.SetInt("BLOLY_UNLOCK", 0);
            PlayerPrefs.SetInt("GOTA_UNLOCK", 0);
            PlayerPrefs.SetInt("TRUHAN_UNLOCK", 0);
            PlayerPrefs.SetInt("GOLY_UNLOCK", 0);
            PlayerPrefs.SetInt("GOREN_UNLOCK", 0);
            PlayerPrefs.SetInt("BRO_REN_UNLOCK", 0);

            PlayerPrefs.SetInt("B_GOK_HEALTH", 150);
            PlayerPrefs.SetInt("B_GOK_MANA", 50);
            PlayerPrefs.SetInt("B_GOK_DAME", 200);
            PlayerPrefs.SetInt("B_GOK_SKILL_1", 1);
            PlayerPrefs.SetInt("B_GOK_SKILL_2", 0);
            PlayerPrefs.SetInt("B_GOK_SKILL_3", 0);
            PlayerPrefs.SetInt("B_GOK_COMBO", 1);
            PlayerPrefs.SetInt("B_GOK_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("B_GOK_LEVEL", 0);
            PlayerPrefs.SetInt("B_GOK_EXP", 0);

            PlayerPrefs.SetInt("JJREN_HEALTH", 500);
            PlayerPrefs.SetInt("JJREN_MANA", 100);
            PlayerPrefs.SetInt("JJREN_DAME", 700);
            PlayerPrefs.SetInt("JJREN_SKILL_1", 1);
            PlayerPrefs.SetInt("JJREN_SKILL_2", 0);
            PlayerPrefs.SetInt("JJREN_SKILL_3", 0);
            PlayerPrefs.SetInt("JJREN_COMBO", 1);
            PlayerPrefs.SetInt("JJREN_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("JJREN_LEVEL", 0);
            PlayerPrefs.SetInt("JJREN_EXP", 0);

            PlayerPrefs.SetInt("VETO_HEALTH", 700);
            PlayerPrefs.SetInt("VETO_MANA", 100);
            PlayerPrefs.SetInt("VETO_DAME", 900);
            PlayerPrefs.SetInt("VETO_SKILL_1", 1);
            // VETO is the only character seeded with its second skill already at 1.
            PlayerPrefs.SetInt("VETO_SKILL_2", 1);
            PlayerPrefs.SetInt("VETO_SKILL_3", 0);
            PlayerPrefs.SetInt("VETO_COMBO", 1);
            PlayerPrefs.SetInt("VETO_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("VETO_LEVEL", 0);
            PlayerPrefs.SetInt("VETO_EXP", 0);
            first_Veto_Jjren_BlackGo_Save = 1;
            PlayerPrefs.SetInt("VETO_JJREN_BLACKGO_SET_ABLITY", first_Veto_Jjren_BlackGo_Save);
            PlayerPrefs.Save();
        }

    }

    /// <summary>
    /// Highest base values of all groups (1500 health, 350 mana, 1600 damage), guarded by
    /// BRO_REN_SET_ABLITY.
    /// </summary>
    void Set_Bro_Ren_Ablity()
    {
        first_Bro_Ren_Save = PlayerPrefs.GetInt("BRO_REN_SET_ABLITY");
        if (first_Bro_Ren_Save <= 0)
        {
            PlayerPrefs.SetInt("BRO_REN_HEALTH", 1500);
            PlayerPrefs.SetInt("BRO_REN_MANA", 350);
            PlayerPrefs.SetInt("BRO_REN_DAME", 1600);
            PlayerPrefs.SetInt("BRO_REN_SKILL_1", 1);
            PlayerPrefs.SetInt("BRO_REN_SKILL_2", 0);
            PlayerPrefs.SetInt("BRO_REN_SKILL_3", 0);
            PlayerPrefs.SetInt("BRO_REN_COMBO", 1);
            PlayerPrefs.SetInt("BRO_REN_SAIYA_LEVEL", 0);
            PlayerPrefs.SetInt("BRO_REN_LEVEL", 0);
            PlayerPrefs.SetInt("BRO_REN_EXP", 0);
            // The flag is written after the defaults so this block is skipped on every later
            // Awake.
            first_Bro_Ren_Save = 1;
            PlayerPrefs.SetInt("BRO_REN_SET_ABLITY", first_Bro_Ren_Save);
            PlayerPrefs.Save();
        }
    }
}
