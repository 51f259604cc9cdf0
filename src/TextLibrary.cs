/*
 * Holds every UI string in five parallel per-language arrays and publishes one of them through the
 * static load array, with a matching font in publicFont, so other scripts can read text by index.
 * Awake first picks a language from the system language on the very first run and stores its code
 * under LoadLanguage, then fills the arrays and calls SetLanguage, which reads that code back.
 * Because filling happens before SetLanguage, load points at populated text once Awake finishes,
 * provided the stored code is one SetLanguage knows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Text;

public class TextLibrary : MonoBehaviour
{

    /// <summary>
    /// Static reference to whichever instance array SetLanguage chose; readers index it with the
    /// numbers used in Awake, e.g. load[9] gives "BACK" when English is selected.
    /// </summary>
    public static string[] load;
    public static int lang;
    /// <summary>
    /// Fonts assigned in the Inspector; SetLanguage copies one of them into the static publicFont.
    /// </summary>
    public Font ENFont;
    public Font UA_RUFont;
    /// <summary>
    /// Paired with load: English uses ENFont, while Ukrainian and Russian share UA_RUFont.
    /// </summary>
    public static Font publicFont;
    /// <summary>
    /// Set to 1 only when Awake finds no saved language, that is on a first run; otherwise it keeps
    /// whatever static value it already had, 0 by default.
    /// </summary>
    public static int option;

    /// <summary>
    /// Each array has 70 slots; Awake fills indices no higher than 62, and any slot it does not set
    /// stays null, so callers must stay within the indices assigned below.
    /// </summary>
    private string[] EN_Text = new string[70];
    /// <summary>
    /// The German and Portuguese arrays hold a single space at every index Awake fills for them,
    /// and SetLanguage never selects either.
    /// </summary>
    private string[] DE_Text = new string[70];
    private string[] PT_Text = new string[70];
    /// <summary>
    /// The Cyrillic rows sometimes insert line breaks where the English row has none, e.g. index 8,
    /// so label sizes can differ per language.
    /// </summary>
    private string[] UA_Text = new string[70];
    private string[] RU_Text = new string[70];

    public static int MaxLanguages = 3;

	/// <summary>
	/// Awake of this object runs before any Start in the same scene load, so scripts that read text
	/// in Start find load already set.
	/// </summary>
	private void Awake ()
    {

        // First run only: the saved code decides every later run, so changing the device language
        // afterwards has no effect here.
        if (!PlayerPrefs.HasKey("LoadLanguage"))
        {
            option = 1;
            // Compares the name of the SystemLanguage enum value, e.g. SystemLanguage.Ukrainian
            // gives "Ukrainian".
            if (Application.systemLanguage.ToString() == "English")
            {
                // Written at once, so the HasKey check above is false from now on.
                PlayerPrefs.SetString("LoadLanguage", "EN");
            }
            else
                if (Application.systemLanguage.ToString() == "Ukrainian")
            {
                PlayerPrefs.SetString("LoadLanguage", "UA");
            }
            else
                    if (Application.systemLanguage.ToString() == "Russian")
            {
                PlayerPrefs.SetString("LoadLanguage", "RU");
            }
            else
            {
                // Any other system language, German and Portuguese included, falls back to
                // English.
                PlayerPrefs.SetString("LoadLanguage", "EN");
            }
        }

        // Each following line fills the same index in all five arrays, so an index names the same
        // label in every language; index 0 is a single space, and "\n" inside an entry splits the
        // label onto several lines.
        EN_Text[0] = " "; DE_Text[0] = " "; PT_Text[0] = " "; UA_Text[0] = " "; RU_Text[0] = " ";
        // 1 wypisuje
        EN_Text[1] = "EXIT"; DE_Text[1] = " "; PT_Text[1] = " "; UA_Text[1] = "ВИХІД"; RU_Text[1] = "ВЫХОД";
        // 2 wypisuje
        EN_Text[2] = "PLAY GAMES"; DE_Text[2] = " "; PT_Text[2] = " "; UA_Text[2] = "ГРАТИ"; RU_Text[2] = "ИГРАТЬ";
        // 3 wypisuje
        EN_Text[3] = "SELECT"; DE_Text[3] = " "; PT_Text[3] = " "; UA_Text[3] = "ВИБРАТИ"; RU_Text[3] = "ВЫБРАТЬ";
        // 4 wypisuje
        EN_Text[4] = "UPGRADE TANK"; DE_Text[4] = " "; PT_Text[4] = " "; UA_Text[4] = "МОДЕРНІЗАЦІЯ ТАНКА"; RU_Text[4] = "МОДЕРНИЗАЦИЯ ТАНКА";
        // 5 wypisuje
        EN_Text[5] = "BUY POWERUP"; DE_Text[5] = " "; PT_Text[5] = " "; UA_Text[5] = "КУПИТИ ПІДСИЛЕННЯ"; RU_Text[5] = "КУПИТЬ УСИЛИТЕЛИ";
        // 6 wypisuje
        EN_Text[6] = "OPTIONS"; DE_Text[6] = " "; PT_Text[6] = " "; UA_Text[6] = "НАЛАШТУВАННЯ"; RU_Text[6] = "НАСТРОЙКИ";
        // 7 wypisuje
        EN_Text[7] = "YOU HAVE COINS: "; DE_Text[7] = " "; PT_Text[7] = " "; UA_Text[7] = "У ВАС Є МОНЕТИ: "; RU_Text[7] = "У ВАС ЕСТЬ МОНЕТЫ: ";
        // 8 wypisuje
        EN_Text[8] = "GET Free Coins"; DE_Text[8] = " "; PT_Text[8] = " "; UA_Text[8] = "Отримати\nбезкоштовно\nМонети"; RU_Text[8] = "Получить\nбесплатно\nМонеты";
        // 9 wypisuje
        EN_Text[9] = "BACK"; DE_Text[9] = " "; PT_Text[9] = " "; UA_Text[9] = "НАЗАД"; RU_Text[9] = "НАЗАД";
        // 10 wypiusje
        EN_Text[10] = "TANK SPEED"; DE_Text[10] = " "; PT_Text[10] = " "; UA_Text[10] = "ШВИДКІСТЬ ТАНКА"; RU_Text[10] = "СКОРОСТЬ ТАНКА";
        // 11 wypisuje
        EN_Text[11] = "UPGRADE"; DE_Text[11] = " "; PT_Text[11] = " "; UA_Text[11] = "ПОКРАЩИТИ"; RU_Text[11] = "УЛУЧШИТЬ";
        // 12 wypisuje
        EN_Text[12] = " COINS"; DE_Text[12] = " "; PT_Text[12] = " "; UA_Text[12] = " МОНЕТИ"; RU_Text[12] = " МОНЕТЬІ";
        // 13 wypisuje
        EN_Text[13] = "MAX"; DE_Text[13] = " "; PT_Text[13] = " "; UA_Text[13] = "МАКС"; RU_Text[13] = "МАКС";
        // 14 wypisuje
        EN_Text[14] = "LIFE ON START"; DE_Text[14] = " "; PT_Text[14] = " "; UA_Text[14] = "ЖИТТЯ НА СТАРТІ"; RU_Text[14] = "ЖИЗНЬ НА СТАРТЕ";
        // 15 wypisuje
        EN_Text[15] = "POWERUP GET CHANCE"; DE_Text[15] = " "; PT_Text[15] = " "; UA_Text[15] = "ШАНС ОТРИМАННЯ ПІДСИЛЕННЯ"; RU_Text[15] = "ШАНС ПОЛУЧЕНИЯ УСИЛИТЕЛЕЙ";
        // 16 wypisuje
        EN_Text[16] = "TANK LEVEL ON START"; DE_Text[16] = " "; PT_Text[16] = " "; UA_Text[16] = "РІВЕНЬ ТАНКА НА СТАРТІ"; RU_Text[16] = "УРОВЕНЬ ТАНКА НА СТАРТЕ";
        // 17 wypisuej
        EN_Text[17] = "PLAY CLASSIC LEVELS"; DE_Text[17] = " "; PT_Text[17] = " "; UA_Text[17] = "ГРАТИ КЛАСИЧНІ РІВНІ"; RU_Text[17] = "ИГРАТЬ КЛАССИЧЕСКИЕ УРОВЕНЬ";
        //18 wypisuje
        EN_Text[18] = "PLAY NEW LEVELS"; DE_Text[18] = " "; PT_Text[18] = " "; UA_Text[18] = "ГРАТИ НОВІ РІВНІ"; RU_Text[18] = "ИГРАТЬ НОВЫЕ УРОВЕНЬ";
        //19 wypisuje
        EN_Text[19] = "PLAY RANDOM LEVEL"; DE_Text[19] = " "; PT_Text[19] = " "; UA_Text[19] = "ГРАТИ ВИПАДКОВИЙ РІВЕНЬ"; RU_Text[19] = "ИГРАТЬ СЛУЧАЙНЫЙ УРОВЕНЬ";
        //20 wypisuje
        EN_Text[20] = "PLAY CUSTOM LEVEL"; DE_Text[20] = " "; PT_Text[20] = " "; UA_Text[20] = "ГРАТИ РІВЕНЬ КОРИСТУВАЧА"; RU_Text[20] = "ИГРАТЬ ПОЛЬЗОВАТЕЛЬСКИЙ УРОВЕНЬ";
        //21 wypisuje
        EN_Text[21] = "BUY"; DE_Text[21] = " "; PT_Text[21] = " "; UA_Text[21] = "КУПИТИ"; RU_Text[21] = "КУПИТЬ";
        //22 wypisuje
        EN_Text[22] = "PRICE"; DE_Text[22] = " "; PT_Text[22] = " "; UA_Text[22] = "ЦІНА"; RU_Text[22] = "ЦЕНА";
        //23 wypisuje
        EN_Text[23] = "ON STOCK"; DE_Text[23] = " "; PT_Text[23] = " "; UA_Text[23] = "НА СКЛАДІ"; RU_Text[23] = "НА СКЛАДЕ";
        //24 wypisuje
        EN_Text[24] = "RETURN"; DE_Text[24] = " "; PT_Text[24] = " "; UA_Text[24] = "ПОВЕРНУТИСЯ"; RU_Text[24] = "ВЕРНУТЬСЯ";
        //25 wypisuje
        EN_Text[25] = "RESTART"; DE_Text[25] = " "; PT_Text[25] = " "; UA_Text[25] = "РЕСТАРТ"; RU_Text[25] = "РЕСТАРТ";
        //26 wypisuje
        EN_Text[26] = "USE\nPOWERUP"; DE_Text[26] = " "; PT_Text[26] = " "; UA_Text[26] = "ВИКОРИСТАТИ\nПІДСИЛЕННЯ"; RU_Text[26] = "ИСПОЛЬЗОВАТЬ\nУСИЛИТЕЛЬ";
        //27 wypisuje
        EN_Text[27] = "LIFES"; DE_Text[27] = " "; PT_Text[27] = " "; UA_Text[27] = "ЖИТТЯ"; RU_Text[27] = "ЖИЗНЬ";
        //28 wypisuje
        EN_Text[28] = "WAVE"; DE_Text[28] = " "; PT_Text[28] = " "; UA_Text[28] = "ХВИЛЯ"; RU_Text[28] = "ВОЛНА";
        //29 wypisuje
        EN_Text[29] = "NEW WAVE"; DE_Text[29] = " "; PT_Text[29] = " "; UA_Text[29] = "НОВА ХВИЛЯ"; RU_Text[29] = "НОВАЯ ВОЛНА";
        //30 wypisuje
        EN_Text[30] = "COPLETE"; DE_Text[30] = " "; PT_Text[30] = " "; UA_Text[30] = "ЗАКІНЧЕНА"; RU_Text[30] = "ЗАВЕРШЕНА";
        //31 wypisuje
        EN_Text[31] = "YOU EARN "; DE_Text[31] = " "; PT_Text[31] = " "; UA_Text[31] = "ВИ ЗАРОБИЛИ "; RU_Text[31] = "ВЫ ЗАРАБОТАЛИ ";
        // 32 wypisuje
        EN_Text[32] = "TANKS\nLEFT"; DE_Text[32] = " "; PT_Text[32] = " "; UA_Text[32] = "ТАНКІВ\nЗАЛИШИЛОСЬ"; RU_Text[32] = "ТАНКОВ\nОСТАЛОСЬ";
        //33 wypisuje
        EN_Text[33] = "TANKS\nKills"; DE_Text[33] = " "; PT_Text[33] = " "; UA_Text[33] = "ТАНКІВ\nВБИТО"; RU_Text[33] = "ТАНКОВ\nУБИТО";
        //34 wypisuje
        EN_Text[34] = "COIN"; DE_Text[34] = " "; PT_Text[34] = " "; UA_Text[34] = "МОНЕТ"; RU_Text[34] = "МОНЕТ";
        // 35 wypisuje
        EN_Text[35] = "Classic Levels"; DE_Text[35] = " "; PT_Text[35] = " "; UA_Text[35] = "КЛАСИЧНІ РІВНІ"; RU_Text[35] = "КЛАССИЧЕСКИЕ УРОВНИ";
        //36 wypisuje
        EN_Text[36] = "Unlock\nNext Level:"; DE_Text[36] = " "; PT_Text[36] = " "; UA_Text[36] = "РОЗБЛОКУВАННЯ\nНАСТУПНОГО РІВНЯ:"; RU_Text[36] = "РАЗБЛОКИРОВКА\nСЛЕДУЮЩЕГО УРОВНЯ:";
        //37 wypisuje
        EN_Text[37] = "New LEVELS"; DE_Text[37] = " "; PT_Text[37] = " "; UA_Text[37] = "НОВІ РІВНІ"; RU_Text[37] = "НОВЫЕ УРОВНЕ";
        //38 wypisuje
        EN_Text[38] = "custom LEVELS"; DE_Text[38] = " "; PT_Text[38] = " "; UA_Text[38] = "РІВНІ КОРИСТУВАЧА"; RU_Text[38] = "ПОЛЬЗОВАТЕЛЬСКИЕ УРОВЕНИ";
        //39 wypisuje
        EN_Text[39] = "PLAY"; DE_Text[39] = " "; PT_Text[39] = " "; UA_Text[39] = "ГРАТИ"; RU_Text[39] = "ИГРАТЬ";
        //40 wypisuje
        EN_Text[40] = "EDIT"; DE_Text[40] = " "; PT_Text[40] = " "; UA_Text[40] = "РЕДАГУВАТИ"; RU_Text[40] = "РЕДАКТИРОВАТЬ";
        // 42 wypisuej
        EN_Text[42] = "SAVE\nLEVEL"; DE_Text[42] = " "; PT_Text[42] = " "; UA_Text[42] = "ЗБЕРЕГТИ\nРІВЕНЬ"; RU_Text[42] = "СОХРАНИТЬ\nУРОВЕНЬ";
        // 43 wypisuje
        EN_Text[43] = "LOADING\nLEVEL"; DE_Text[43] = " "; PT_Text[43] = " "; UA_Text[43] = "ЗАГРУЗИТИ\nРІВЕНЬ"; RU_Text[43] = "ЗАГРУЗИТЬ\nУРОВЕНЬ";
        //44 wypisuje
        EN_Text[44] = "are you really want\nto save "; DE_Text[44] = " "; PT_Text[44] = " "; UA_Text[44] = "ВИ ДІЙСНО БАЖАЄТЕ\nЗБЕРЕГТИ РІВЕНЬ "; RU_Text[44] = "ВЫ ДЕЙСТВИТЕЛЬНО ХОТИТЕ\nСОХРАНИТЬ УРОВЕНЬ ";
        //45 wypisuje
        EN_Text[45] = "NO"; DE_Text[45] = " "; PT_Text[45] = " "; UA_Text[45] = "НІ"; RU_Text[45] = "НЕТ";
        //46 wypisuje
        EN_Text[46] = "Yes"; DE_Text[46] = " "; PT_Text[46] = " "; UA_Text[46] = "ТАК"; RU_Text[46] = "ДА";
        //47 wypisuje
        EN_Text[47] = "You really want to load "; DE_Text[47] = " "; PT_Text[47] = " "; UA_Text[47] = "ВИ ДІЙСНО БАЖАЄТЕ\nЗАВАНТАЖИТИ РІВЕНЬ "; RU_Text[47] = "ВЫ ДЕЙСТВИТЕЛЬНО ХОТИТЕ\nЗАГРУЗИТЬ УРОВЕНЬ";
        //48 wypisuej
        EN_Text[48] = "slot"; DE_Text[48] = " "; PT_Text[48] = " "; UA_Text[48] = "СЛОТ"; RU_Text[48] = "СЛОТ";
        //49 wypisuej
        EN_Text[49] = "DO YOU REALLY\nWANT TO LEAVE"; DE_Text[49] = " "; PT_Text[49] = " "; UA_Text[49] = "ВИ ДІЙСНО\nБАЖАЄТЕ ВИЙТИ"; RU_Text[49] = "ВЫ ДЕЙСТВИТЕЛЬНО\nХОТИТЕ ВЫЙТИ";
        //50 wypisuje
        EN_Text[50] = "Save level"; DE_Text[50] = " "; PT_Text[50] = " "; UA_Text[50] = "ЗБЕРЕГТИ РІВЕНЬ"; RU_Text[50] = "СОХРАНИТЬ УРОВЕНЬ";
        //51 wypisuje
        EN_Text[51] = "Load level"; DE_Text[51] = " "; PT_Text[51] = " "; UA_Text[51] = "ЗАВАНТАЖИТИ РІВЕНЬ"; RU_Text[51] = "ЗАГРУЗИТЬ УРОВЕНЬ";
        //52 wypisuje
        EN_Text[52] = "Language"; DE_Text[52] = " "; PT_Text[52] = " "; UA_Text[52] = "МОВА"; RU_Text[52] = "ЯЗЫК";
        //53 wypisuje
        EN_Text[53] = "ENGLISH"; DE_Text[53] = " "; PT_Text[53] = " "; UA_Text[53] = "УКРАЇНСЬКА"; RU_Text[53] = "РУССКИЙ";
        // 54 wypisuej
        EN_Text[54] = "AUDIO"; DE_Text[54] = " "; PT_Text[54] = " "; UA_Text[54] = "ЗВУК"; RU_Text[54] = "ЗВУК";
        // 55 wypisuje
        EN_Text[55] = "sound effects"; DE_Text[55] = " "; PT_Text[55] = " "; UA_Text[55] = "ЗВУКОВІ ЕФЕКТИ"; RU_Text[55] = "ЗВУКОВЫЕ ЭФФЕКТЫ";
        // 56 wypisuje
        EN_Text[56] = "music"; DE_Text[57] = " "; PT_Text[57] = " "; UA_Text[56] = "МУЗИКА"; RU_Text[56] = "МУЗЫКА";
        // 57 wypisuje
        EN_Text[57] = "GET BONUS LIFE"; DE_Text[57] = " "; PT_Text[57] = " "; UA_Text[57] = "ОТРИМАТИ БОНУСНЕ\nЖИТТЯ"; RU_Text[57] = "ПОЛУЧИТЬ БОНУСНУЮ\nЖИЗНЬ";
        // 58 wypisuje
        EN_Text[58] = "game over"; DE_Text[58] = " "; PT_Text[58] = " "; UA_Text[58] = "ГРА ЗАКІНЧЕНА"; RU_Text[58] = "ИГРА ОКОНЧЕНА";
        // 59 wypisuje
        EN_Text[59] = "Wave STAY: "; DE_Text[59] = " "; PT_Text[59] = " "; UA_Text[59] = "ВИТРИМАНО ХВИЛЬ: "; RU_Text[59] = "ВЫДЕРЖАНО ВОЛН: ";
        //60 wypsjuej 
        EN_Text[60] = "TANKS Kills: "; DE_Text[60] = " "; PT_Text[60] = " "; UA_Text[60] = "ТАНКІВ ВБИТО: "; RU_Text[60] = "ТАНКОВ УБИТО: ";
        //61 wypisuje
        EN_Text[61] = "COINS EARN: "; DE_Text[61] = " "; PT_Text[61] = " "; UA_Text[61] = "ЗАРОБЛЕНО МОНЕТ: "; RU_Text[61] = "ЗАРАБОТАНО МОНЕТ: ";
        // 62 wypisuje
        EN_Text[62] = "LOADING..."; DE_Text[62] = " "; PT_Text[62] = " "; UA_Text[62] = "ЗАВАНТАЖЕННЯ..."; RU_Text[62] = "ЗАГРУЗКА...";

        // Do not delete it
        SetLanguage();
    }
    /// <summary>
    /// Points load and publicFont at the array and font for the saved LoadLanguage code; it can be
    /// called again after that key changes, since the instance arrays stay filled. An unknown or
    /// missing code leaves both statics as they were, which is null before any language has been
    /// set.
    /// </summary>
    public void SetLanguage()
    { 
        // The three checks are independent, but a code can equal only one of them, so at most one
        // branch runs.
        if (PlayerPrefs.GetString("LoadLanguage") == "EN")
        {
            publicFont = ENFont;
            // Arrays are reference types, so load shares EN_Text rather than copying it, and
            // load[i] reads EN_Text[i] directly.
            load = EN_Text;
        }

        if (PlayerPrefs.GetString("LoadLanguage") == "UA")
        {
            load = UA_Text;
            // Ukrainian and Russian use the same font, UA_RUFont.
            publicFont = UA_RUFont;
        }

        if (PlayerPrefs.GetString("LoadLanguage") == "RU")
        {
            load = RU_Text;
            publicFont = UA_RUFont;
        }
    }
    void Update () {

    }
}
