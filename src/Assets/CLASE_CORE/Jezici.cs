/*
 * Fills a fixed set of 21 TextMesh labels with one of 25 numbered language tables, and stores the
 * chosen number in PlayerPrefs under the key "Wjezik". UpdateJezika loads the saved number and
 * SnimiJezik saves a new one. Both copy the number into the static idJezik and RemComInt, then
 * reach Lokalizuj through LokalizujCom, and Lokalizuj rewrites every label. Before each switch,
 * Lokalizuj stops this component's coroutines and resets the first TexturePrevod renderer to the
 * "prevodi/empty" texture. Numbers 15 and 19 blank all labels and start a coroutine that swaps in
 * a texture after 0.1 seconds. SnimiBool and UcitajBool store booleans as PlayerPrefs integers.
 */
using System.Collections;

public class Jezici : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Labels written by Lokalizuj. Every case writes indices 0 through 20, so the array needs at
    /// least 21 entries. With fewer, an IndexOutOfRangeException is thrown at the first missing
    /// index, after the earlier labels of that case have already been changed.
    /// </summary>
    public UnityEngine.TextMesh[] Prevod;
    /// <summary>
    /// Only element 0 is used, by DefaultTexture and zamenitexture, which set the main texture of
    /// its Renderer's material. Element 0 must exist and carry a Renderer, or both of those calls
    /// throw.
    /// </summary>
    public UnityEngine.GameObject[] TexturePrevod;
    /// <summary>
    /// Language number shared by every Jezici instance because it is static. UpdateJezika and
    /// SnimiJezik set it and mirror it into RemComInt. Lokalizuj reads neither field, only its
    /// argument.
    /// </summary>
    public static int idJezik;
    /// <summary>
    /// Number that LokalizujCom passes to Lokalizuj. It starts at 0, so calling LokalizujCom before
    /// UpdateJezika or SnimiJezik shows the case 0 table. Because it is static, a change made
    /// through one instance is used by another instance only when that instance next calls
    /// LokalizujCom; until then its labels keep their old text.
    /// </summary>
    public static int RemComInt = 0;
    /// <summary>
    /// Empty, so nothing is localized when the component starts. Labels keep their scene text until
    /// UpdateJezika, SnimiJezik, LokalizujCom or Lokalizuj is called.
    /// </summary>
    private void Start()
    {
    }
    /// <summary>
    /// Saves a boolean under the given PlayerPrefs key as 1 for true and 0 for false, the encoding
    /// UcitajBool expects when it reads the value back.
    /// </summary>
    public static void SnimiBool(string stmp, bool btmp)
    {
        int itmp;
        if (btmp)
        {
            itmp = 1;
        }
        else
        {
            itmp = 0;
        }
        UnityEngine.PlayerPrefs.SetInt(stmp, itmp);
    }
    /// <summary>
    /// Reads a boolean written by SnimiBool from the given PlayerPrefs key.
    /// </summary>
    public static bool UcitajBool(string stmp)
    {
        // A missing key returns the default 0, so a flag that was never saved reads as false.
        int itmp = UnityEngine.PlayerPrefs.GetInt(stmp, 0);
        bool result;
        // Only exactly 1 counts as true. Any other stored integer, such as 2 or -1, reads as
        // false.
        if (itmp == 1)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Applies the language held in the static RemComInt to this instance's labels. Another
    /// instance can change RemComInt, and this call then brings this one into line.
    /// </summary>
    public void LokalizujCom()
    {
        this.Lokalizuj(Jezici.RemComInt);
    }
    /// <summary>
    /// Loads the saved language and applies it: the "Wjezik" integer if the key exists, otherwise
    /// 0. For example, a stored 6 sets idJezik and RemComInt to 6, and Lokalizuj(6) then fills the
    /// labels from case 6.
    /// </summary>
    public void UpdateJezika()
    {
        Jezici.idJezik = 0;
        if (UnityEngine.PlayerPrefs.HasKey("Wjezik"))
        {
            Jezici.idJezik = UnityEngine.PlayerPrefs.GetInt("Wjezik");
        }
        else
        {
            Jezici.idJezik = 0;
        }
        // RemComInt must be set before LokalizujCom, because LokalizujCom reads RemComInt and not
        // idJezik.
        Jezici.RemComInt = Jezici.idJezik;
        this.LokalizujCom();
    }
    /// <summary>
    /// Saves idTmp under "Wjezik" so the next UpdateJezika restores it, then updates both statics
    /// and relocalizes only this instance. The value is stored unchecked. A number outside 0–24
    /// leaves the label text as it was and only resets the texture.
    /// </summary>
    public void SnimiJezik(int idTmp)
    {
        UnityEngine.PlayerPrefs.SetInt("Wjezik", idTmp);
        Jezici.idJezik = idTmp;
        Jezici.RemComInt = Jezici.idJezik;
        this.LokalizujCom();
    }
    /// <summary>
    /// Runs the delayed texture swap as a coroutine on this component. That is why the
    /// StopAllCoroutines call at the top of Lokalizuj can cancel a swap that has not fired yet.
    /// </summary>
    public void LokalizujTexture(int n)
    {
        base.StartCoroutine(this.zamenitexture(n));
    }
    /// <summary>
    /// Waits 0.1 seconds, then sets the main texture of TexturePrevod[0]: the Resources asset
    /// "prevodi/1" for 15, "prevodi/2" for 19. Any other n finishes without changing anything.
    /// </summary>
    private System.Collections.IEnumerator zamenitexture(int n)
    {
        // WaitForSeconds counts scaled game time, so with Time.timeScale at 0 the swap never
        // happens. Because Lokalizuj already called DefaultTexture, the empty texture shows during
        // this delay.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        switch (n)
        {
            case 15:
                // The as cast yields null when the asset is missing or is not a Texture, which
                // leaves the material without a main texture.
                this.TexturePrevod[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("prevodi/1") as UnityEngine.Texture;
                break;
            case 19:
                this.TexturePrevod[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("prevodi/2") as UnityEngine.Texture;
                break;
        }
        yield break;
    }
    /// <summary>
    /// Sets the main texture of TexturePrevod[0] to the "prevodi/empty" asset. Lokalizuj calls this
    /// on every switch, so a texture loaded for case 15 or 19 does not stay behind under a
    /// text-based language.
    /// </summary>
    public void DefaultTexture()
    {
        this.TexturePrevod[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("prevodi/empty") as UnityEngine.Texture;
    }
    /// <summary>
    /// Writes the strings of language n into Prevod[0] through Prevod[20]. Every case sets all 21
    /// slots, so moving between cases leaves no stale text. An n outside 0–24 matches no case: the
    /// labels keep what the previous call wrote, and the texture is still reset.
    /// </summary>
    public void Lokalizuj(int n)
    {
        // Price suffixes for slots 16 and 17. The two leading spaces separate the price from the
        // word, so "Discount" + cena1 gives "Discount  1.99 $". Every text case appends these same
        // two strings, so the price text is the same in all languages.
        string cena1 = "  1.99 $";
        string cena2 = "  2.99 $";
        // Cancels a delayed swap still waiting from an earlier case 15 or 19. For example,
        // Lokalizuj(15) followed by Lokalizuj(0) within 0.1 seconds keeps the empty texture
        // instead of letting "prevodi/1" appear over English text. This must run before the
        // switch, or it would also cancel the coroutine started for a new 15 or 19.
        base.StopAllCoroutines();
        // The texture is cleared first, so only cases 15 and 19 end with a language texture in
        // place.
        this.DefaultTexture();
        // The case numbers are the values saved under "Wjezik" and passed in by SnimiJezik.
        // Renumbering a case would show a different language to anyone who has already saved a
        // choice.
        switch (n)
        {
            // English, which shows the slot layout every case follows. 0 is no and 1 yes; 2 and 3
            // both hold the quit question; 4 is the language label; 5–7 are easy, medium and hard;
            // 8–9 music on and off. 10 is the ad-free notice; 11–12 very easy and very hard; 13–14
            // unlock one or all dragons; 15 remove ads; 16–17 discounted prices; 18–19 both buy
            // now; 20 restore purchase.
            case 0:
                this.Prevod[0].text = "NO";
                this.Prevod[1].text = "YES";
                this.Prevod[2].text = "Quit...Are you sure?";
                this.Prevod[3].text = "Quit...Are you sure?";
                this.Prevod[4].text = "LANGUAGE";
                this.Prevod[5].text = "LEVEL  : EASY";
                this.Prevod[6].text = "LEVEL  : MEDIUM";
                this.Prevod[7].text = "LEVEL  : HARD";
                this.Prevod[8].text = "MUSIC  : ON";
                this.Prevod[9].text = "MUSIC  : OFF";
                // Each "\n" starts a new line in the TextMesh, so this notice shows on four lines.
                // Other cases break slot 10 differently, from two to four lines.
                this.Prevod[10].text = "Now you have\nad-free version,\nthanks to\n'App of the Day'.";
                this.Prevod[11].text = "LEVEL  : VERY EASY";
                this.Prevod[12].text = "LEVEL  : VERY HARD";
                this.Prevod[13].text = "Unlock this dragon";
                this.Prevod[14].text = "Unlock all dragons";
                this.Prevod[15].text = "Remove adds";
                this.Prevod[16].text = "Discount" + cena1;
                this.Prevod[17].text = "Discount" + cena2;
                this.Prevod[18].text = "Buy now!";
                this.Prevod[19].text = "Buy now!";
                this.Prevod[20].text = "Restore purchase";
                break;
            // French, with the same 21 slots in the same order as case 0.
            case 1:
                this.Prevod[0].text = "Non";
                this.Prevod[1].text = "Oui";
                this.Prevod[2].text = "Quittez...Etes Vous Sûr?";
                this.Prevod[3].text = "Quittez...Etes Vous Sûr?";
                this.Prevod[4].text = "Langue";
                this.Prevod[5].text = "Niveau: Facile";
                this.Prevod[6].text = "Niveau: Moyen";
                this.Prevod[7].text = "Niveau:Difficile";
                this.Prevod[8].text = "Musique: On";
                this.Prevod[9].text = "Musique: Off";
                this.Prevod[10].text = "Vous avez maintenant\nla version sans \npublicité, merci à\n'App of the day'.";
                this.Prevod[11].text = "Niveau:  très facile";
                this.Prevod[12].text = "Niveau:  très difficile";
                this.Prevod[13].text = "Débloquez ce dragon";
                this.Prevod[14].text = "Débloquez tous les dragons";
                this.Prevod[15].text = "Suppimez pubs";
                this.Prevod[16].text = "Réduction" + cena1;
                this.Prevod[17].text = "Réduction" + cena2;
                this.Prevod[18].text = "Achetez maintenant!";
                this.Prevod[19].text = "Achetez maintenant!";
                this.Prevod[20].text = "Restaurez achat";
                break;
            // German. Slot 10 puts its line breaks at different words than English, so its four
            // lines do not line up with case 0.
            case 2:
                this.Prevod[0].text = "Nein";
                this.Prevod[1].text = "Ja";
                this.Prevod[2].text = "Beenden... bist du sicher?";
                this.Prevod[3].text = "Beenden... bist du sicher?";
                this.Prevod[4].text = "Sprache";
                this.Prevod[5].text = "Level: Einfach";
                this.Prevod[6].text = "Level: Mittel";
                this.Prevod[7].text = "Level: Schwer";
                this.Prevod[8].text = "Musik: an";
                this.Prevod[9].text = "Musik: aus";
                this.Prevod[10].text = "Dank der\n'App des Tages'\nhaben Sie jetzt\neine werbefreie Version.";
                this.Prevod[11].text = "Level: sehr einfach";
                this.Prevod[12].text = "Level: sehr schwer";
                this.Prevod[13].text = "Entsperre dieser Drachen";
                this.Prevod[14].text = "Entsperre alle Drachen";
                this.Prevod[15].text = "Entferne Werbung";
                this.Prevod[16].text = "Rabatt" + cena1;
                this.Prevod[17].text = "Rabatt" + cena2;
                this.Prevod[18].text = "Kaufe jetzt!";
                this.Prevod[19].text = "Kaufe jetzt!";
                this.Prevod[20].text = "Kauf wiederherstellen!";
                break;
            // Italian, using the same slot order and the shared price suffixes.
            case 3:
                this.Prevod[0].text = "No";
                this.Prevod[1].text = "Si";
                this.Prevod[2].text = "Sei sicuro di voler uscire?";
                this.Prevod[3].text = "Sei sicuro di voler uscire?";
                this.Prevod[4].text = "Lingua";
                this.Prevod[5].text = "Livello: Facile";
                this.Prevod[6].text = "Livello: Medio";
                this.Prevod[7].text = "Livello: Difficile";
                this.Prevod[8].text = "Musica: On";
                this.Prevod[9].text = "Musica: Off";
                this.Prevod[10].text = "Grazie all\n'App del giorno',\nora hai la versione\nsenza pubblicità.";
                this.Prevod[11].text = "Livello: molto facile";
                this.Prevod[12].text = "Livello: molto difficile";
                this.Prevod[13].text = "Sblocca questo drago";
                this.Prevod[14].text = "Sblocca tutti i draghi";
                this.Prevod[15].text = "Rimuovi gli annunci";
                this.Prevod[16].text = "Sconto" + cena1;
                this.Prevod[17].text = "Sconto" + cena2;
                this.Prevod[18].text = "Compra adesso!";
                this.Prevod[19].text = "Compra adesso!";
                this.Prevod[20].text = "Ripristina";
                break;
            // Spanish. Slots 8 and 9 read as activate and deactivate rather than on and off.
            case 4:
                this.Prevod[0].text = "No";
                this.Prevod[1].text = "Sí";
                this.Prevod[2].text = "Salir...¿estás seguro?";
                this.Prevod[3].text = "Salir...¿estás seguro?";
                this.Prevod[4].text = "Idioma";
                this.Prevod[5].text = "Nivel: Fácil";
                this.Prevod[6].text = "Nivel: Medio";
                this.Prevod[7].text = "Nivel: Difícil";
                this.Prevod[8].text = "Música: Activar";
                this.Prevod[9].text = "Música: Desactivar";
                this.Prevod[10].text = "Ahora tienes\nla versión ad-free,\ngracias a la\n'Aplicación del Día'.";
                this.Prevod[11].text = "Nivel: muy fácil";
                this.Prevod[12].text = "Nivel: muy difícil";
                this.Prevod[13].text = "Desbloquea este dragon";
                this.Prevod[14].text = "Desbloquea todos los dragones";
                this.Prevod[15].text = "Elimina ads";
                this.Prevod[16].text = "Descuento" + cena1;
                this.Prevod[17].text = "Descuento" + cena2;
                this.Prevod[18].text = "Comprar ahora!";
                this.Prevod[19].text = "Comprar ahora!";
                this.Prevod[20].text = "Restaurar compra";
                break;
            // Portuguese, using the same slot order.
            case 5:
                this.Prevod[0].text = "Não";
                this.Prevod[1].text = "Sim";
                this.Prevod[2].text = "Sair... você tem certeza?";
                this.Prevod[3].text = "Sair... você tem certeza?";
                this.Prevod[4].text = "Idioma";
                this.Prevod[5].text = "Nível: Fácil";
                this.Prevod[6].text = "Nivel: Médio";
                this.Prevod[7].text = "Nível: Difícil";
                this.Prevod[8].text = "Música: On";
                this.Prevod[9].text = "Música: Off";
                this.Prevod[10].text = "Agora você tem\na versão sem anúncios,\ngraças ao\n'App of the day'";
                this.Prevod[11].text = "Nível: muy fácil";
                this.Prevod[12].text = "Nível: muy difícil";
                this.Prevod[13].text = "Desbloqueie este dragão";
                this.Prevod[14].text = "Desbloqueie todos os dragões";
                this.Prevod[15].text = "Remova anúncios";
                this.Prevod[16].text = "Desconto" + cena1;
                this.Prevod[17].text = "Desconto" + cena2;
                this.Prevod[18].text = "Compre agora!";
                this.Prevod[19].text = "Compre agora!";
                this.Prevod[20].text = "Recupere compras";
                break;
            // Russian in Cyrillic script, with slot 4 holding an abbreviated language name after a
            // colon.
            case 6:
                this.Prevod[0].text = "нет";
                this.Prevod[1].text = "Да";
                this.Prevod[2].text = "Выйти...Вы уверены?";
                this.Prevod[3].text = "Выйти...Вы уверены?";
                this.Prevod[4].text = "Язык:рус.";
                this.Prevod[5].text = "Уровень : простой";
                this.Prevod[6].text = "Уровень : средний";
                this.Prevod[7].text = "Уровень : сложный";
                this.Prevod[8].text = "Музыка : вкл.";
                this.Prevod[9].text = "Музыка : выкл.";
                this.Prevod[10].text = "Теперь у Вас версия\nбез рекламы,\nблагодаря\n'Приложению дня'.";
                this.Prevod[11].text = "Уровень:очень простой";
                this.Prevod[12].text = "Уровень:очень сложный";
                this.Prevod[13].text = "Разблокируй этот дракон";
                this.Prevod[14].text = "Разблокируй все драконы";
                this.Prevod[15].text = "Удали рекламу";
                this.Prevod[16].text = "Скидка" + cena1;
                this.Prevod[17].text = "Скидка" + cena2;
                this.Prevod[18].text = "Купить сейчас";
                this.Prevod[19].text = "Купить сейчас";
                this.Prevod[20].text = "Восстановить покупку";
                break;
            // Polish, using the same slot order and the shared price suffixes.
            case 7:
                this.Prevod[0].text = "Nie";
                this.Prevod[1].text = "Tak";
                this.Prevod[2].text = "Zamknij ... Czy na pewno?";
                this.Prevod[3].text = "Zamknij ... Czy na pewno?";
                this.Prevod[4].text = "Język";
                this.Prevod[5].text = "Poziom:łatwy";
                this.Prevod[6].text = "Poziom:średni";
                this.Prevod[7].text = "Poziom:trudny";
                this.Prevod[8].text = "Muzyka: on";
                this.Prevod[9].text = "Muzyka: precz";
                this.Prevod[10].text = "Teraz masz\nwolne od reklam wersji,\npodziękowania dla\n'App Dnia'.";
                this.Prevod[11].text = "Poziom: bardzo łatwy";
                this.Prevod[12].text = "Poziom: bardzo trudny";
                this.Prevod[13].text = "Odblokuj ten smok";
                this.Prevod[14].text = "Odblokuj wszystkie smoki";
                this.Prevod[15].text = "Usuń reklamy";
                this.Prevod[16].text = "Zniżka" + cena1;
                this.Prevod[17].text = "Zniżka" + cena2;
                this.Prevod[18].text = "Kup teraz";
                this.Prevod[19].text = "Kup teraz";
                this.Prevod[20].text = "Przywróć zakup";
                break;
            // Czech. Its slot 10 notice has two line breaks and so shows on three lines.
            case 8:
                this.Prevod[0].text = "Ne";
                this.Prevod[1].text = "Ano";
                this.Prevod[2].text = "Ukončete ... jste si jistý?";
                this.Prevod[3].text = "Ukončete ... jste si jistý?";
                this.Prevod[4].text = "Jazyk";
                this.Prevod[5].text = "Uroveň:snadný";
                this.Prevod[6].text = "Uroveň:střední";
                this.Prevod[7].text = "Uroveň:těžký";
                this.Prevod[8].text = "Hudba:On";
                this.Prevod[9].text = "Hudba:úplně";
                this.Prevod[10].text = "Díky 'Aplikaci Dne'\njste získali verzi\nbez reklam.";
                this.Prevod[11].text = "Úroveň:velmi snadný";
                this.Prevod[12].text = "Úroveň:velmi těžký";
                this.Prevod[13].text = "Odemknout tento drak";
                this.Prevod[14].text = "Odemknout všechny draky";
                this.Prevod[15].text = "Odstranit reklamy";
                this.Prevod[16].text = "Sleva" + cena1;
                this.Prevod[17].text = "Sleva" + cena2;
                this.Prevod[18].text = "Hned koupit";
                this.Prevod[19].text = "Hned koupit";
                this.Prevod[20].text = "Obnovit koupi";
                break;
            // Swedish. Slot 10 has two line breaks, so it shows on three lines with a long first
            // line.
            case 9:
                this.Prevod[0].text = "nej";
                this.Prevod[1].text = "Ja";
                this.Prevod[2].text = "Sluta ... är du säker?";
                this.Prevod[3].text = "Sluta ... är du säker?";
                this.Prevod[4].text = "Språk";
                this.Prevod[5].text = "Nivå: Lätt";
                this.Prevod[6].text = "Nivå: Medel";
                this.Prevod[7].text = "Nivå: Hårt";
                this.Prevod[8].text = "Musik: On";
                this.Prevod[9].text = "Musik: Av";
                this.Prevod[10].text = "Nu har du reklamfri version,\ntack vare\n'App of the Day'.";
                this.Prevod[11].text = "Nivå:mycket lätt";
                this.Prevod[12].text = "Nivå:mycket hart";
                this.Prevod[13].text = "Upplåt denna drake";
                this.Prevod[14].text = "Upplåt alla drakar";
                this.Prevod[15].text = "Avlägsna annonser";
                this.Prevod[16].text = "Rabatt" + cena1;
                this.Prevod[17].text = "Rabatt" + cena2;
                this.Prevod[18].text = "Köp nu";
                this.Prevod[19].text = "Köp nu";
                this.Prevod[20].text = "Återinsätt inköp";
                break;
            // Dutch, using the same slot order.
            case 10:
                this.Prevod[0].text = "nee";
                this.Prevod[1].text = "Ja";
                this.Prevod[2].text = "Stoppen ... Ben je zeker?";
                this.Prevod[3].text = "Stoppen ... Ben je zeker?";
                this.Prevod[4].text = "Taal";
                this.Prevod[5].text = "Niveau: Eenvoudig";
                this.Prevod[6].text = "Niveau: Middellang";
                this.Prevod[7].text = "Niveau: Moeilijk";
                this.Prevod[8].text = "Muziek: On";
                this.Prevod[9].text = "Muziek: Off";
                this.Prevod[10].text = "Nu heb je\nadvertentie-vrije versie,\ndankzij de\n'App van de dag'.";
                this.Prevod[11].text = "Niveau:zeer eenvoudig";
                this.Prevod[12].text = "Niveau:zeer moeilijk";
                this.Prevod[13].text = "Ontgrendelen deze draak";
                this.Prevod[14].text = "Ontgrendelen alle draken";
                this.Prevod[15].text = "Verwijderen advertenties";
                this.Prevod[16].text = "Korting" + cena1;
                this.Prevod[17].text = "Korting" + cena2;
                this.Prevod[18].text = "Koop nu";
                this.Prevod[19].text = "Koop nu";
                this.Prevod[20].text = "Herstel aankoop";
                break;
            // Latin-script South Slavic text. Case 12 repeats it except for slots 8, 9, 10, 13 and
            // 14.
            case 11:
                this.Prevod[0].text = "Ne";
                this.Prevod[1].text = "Da";
                this.Prevod[2].text = "Zelite da napustite igru?";
                this.Prevod[3].text = "Zelite da napustite igru?";
                this.Prevod[4].text = "Jezik";
                this.Prevod[5].text = "Nivo: Lak";
                this.Prevod[6].text = "Nivo: Srednji";
                this.Prevod[7].text = "Nivo: Tezak";
                this.Prevod[8].text = "Muzika: Ukljuceno";
                this.Prevod[9].text = "Muzika: Iskljuceno";
                this.Prevod[10].text = "Dobili ste verziju\nbez reklama,\nzahvaljujuci\n'App of the day'!";
                this.Prevod[11].text = "Nivo: Veoma lak";
                this.Prevod[12].text = "Nivo: Veoma težak";
                this.Prevod[13].text = "Otključajte ovog zmaja";
                this.Prevod[14].text = "Otključajte sve zmajeve";
                this.Prevod[15].text = "Uklonite reklame";
                this.Prevod[16].text = "Popust" + cena1;
                this.Prevod[17].text = "Popust" + cena2;
                this.Prevod[18].text = "Kupi odmah";
                this.Prevod[19].text = "Kupi odmah";
                this.Prevod[20].text = "Povrati kupovinu";
                break;
            // Near copy of case 11. Slots 8 and 9 use a different word for music, and slots 13 and
            // 14 are written without the diacritic.
            case 12:
                this.Prevod[0].text = "Ne";
                this.Prevod[1].text = "Da";
                this.Prevod[2].text = "Zelite da napustite igru?";
                this.Prevod[3].text = "Zelite da napustite igru?";
                this.Prevod[4].text = "Jezik";
                this.Prevod[5].text = "Nivo: Lak";
                this.Prevod[6].text = "Nivo: Srednji";
                this.Prevod[7].text = "Nivo: Tezak";
                this.Prevod[8].text = "Glazba:Ukljuceno";
                this.Prevod[9].text = "Glazba:Iskljuceno";
                this.Prevod[10].text = "Dobili ste verziju\nbez reklama, \nzahvaljujuci \n'App of the day'!";
                this.Prevod[11].text = "Nivo: Veoma lak";
                this.Prevod[12].text = "Nivo: Veoma težak";
                this.Prevod[13].text = "Otkljucajte ovog zmaja";
                this.Prevod[14].text = "Otkljucajte sve zmajeve";
                this.Prevod[15].text = "Uklonite reklame";
                this.Prevod[16].text = "Popust" + cena1;
                this.Prevod[17].text = "Popust" + cena2;
                this.Prevod[18].text = "Kupi odmah";
                this.Prevod[19].text = "Kupi odmah";
                this.Prevod[20].text = "Povrati kupovinu";
                break;
            // Turkish. Slot 4 holds an abbreviated language name after a colon.
            case 13:
                this.Prevod[0].text = "hayir";
                this.Prevod[1].text = "evet";
                this.Prevod[2].text = "çıkmak istediğinize emin misiniz?";
                this.Prevod[3].text = "çıkmak istediğinize emin misiniz?";
                this.Prevod[4].text = "Dil:Tur";
                this.Prevod[5].text = "Seviye:kolay";
                this.Prevod[6].text = "Seviye:orta";
                this.Prevod[7].text = "Seviye:Zor";
                this.Prevod[8].text = "muzik:açık";
                this.Prevod[9].text = "muzik:kapalı";
                this.Prevod[10].text = "'App of the Day'\nsayesinde şimdi\nreklamsız versyonu\nemriniz amadedir.";
                this.Prevod[11].text = "Seviye:çok kolay";
                this.Prevod[12].text = "Seviye:çok zor";
                this.Prevod[13].text = "Bu ejderhayı aç";
                this.Prevod[14].text = "Tüm ejderhaları aç";
                this.Prevod[15].text = "Reklami kaldir";
                this.Prevod[16].text = "Indirim" + cena1;
                this.Prevod[17].text = "Indirim" + cena2;
                this.Prevod[18].text = "Şimdi alın";
                this.Prevod[19].text = "Şimdi alın";
                this.Prevod[20].text = "Alımı restore et";
                break;
            // Simplified Chinese with full-width punctuation. Slot 10 has two line breaks and
            // shows on three lines.
            case 14:
                this.Prevod[0].text = "否";
                this.Prevod[1].text = "是";
                this.Prevod[2].text = "您是否确定要退出？";
                this.Prevod[3].text = "您是否确定要退出？";
                this.Prevod[4].text = "语言";
                this.Prevod[5].text = "等级：简单";
                this.Prevod[6].text = "等级：中等";
                this.Prevod[7].text = "等级：难";
                this.Prevod[8].text = "音乐：打开";
                this.Prevod[9].text = "音乐：关闭";
                this.Prevod[10].text = "感激 \n'App of the day',\n我们目前提供无广告版。";
                this.Prevod[11].text = "等级：很简单";
                this.Prevod[12].text = "等级：很难";
                this.Prevod[13].text = "解锁这条龙";
                this.Prevod[14].text = "解锁所有龙";
                this.Prevod[15].text = "移除广告";
                this.Prevod[16].text = "特价" + cena1;
                this.Prevod[17].text = "特价" + cena2;
                this.Prevod[18].text = "即刻购买";
                this.Prevod[19].text = "即刻购买";
                this.Prevod[20].text = "恢复购买";
                break;
            // Starts the delayed swap to "prevodi/1" and blanks all 21 labels. For this number the
            // only visible change is the texture on TexturePrevod[0].
            case 15:
                this.LokalizujTexture(15);
                // Every slot is set to an empty string rather than skipped, so text from the
                // previous language does not stay on screen.
                this.Prevod[0].text = string.Empty;
                this.Prevod[1].text = string.Empty;
                this.Prevod[2].text = string.Empty;
                this.Prevod[3].text = string.Empty;
                this.Prevod[4].text = string.Empty;
                this.Prevod[5].text = string.Empty;
                this.Prevod[6].text = string.Empty;
                this.Prevod[7].text = string.Empty;
                this.Prevod[8].text = string.Empty;
                this.Prevod[9].text = string.Empty;
                this.Prevod[10].text = string.Empty;
                this.Prevod[11].text = string.Empty;
                this.Prevod[12].text = string.Empty;
                this.Prevod[13].text = string.Empty;
                this.Prevod[14].text = string.Empty;
                this.Prevod[15].text = string.Empty;
                this.Prevod[16].text = string.Empty;
                this.Prevod[17].text = string.Empty;
                this.Prevod[18].text = string.Empty;
                this.Prevod[19].text = string.Empty;
                this.Prevod[20].text = string.Empty;
                break;
            // Indonesian, using the same slot order and the shared price suffixes.
            case 16:
                this.Prevod[0].text = "Tidak";
                this.Prevod[1].text = "Ya";
                this.Prevod[2].text = "Keluar: Apa Kamu Yakin?";
                this.Prevod[3].text = "Keluar: Apa Kamu Yakin?";
                this.Prevod[4].text = "Bahasa";
                this.Prevod[5].text = "Level: Mudah";
                this.Prevod[6].text = "Level: Sedang";
                this.Prevod[7].text = "Level: Sulit";
                this.Prevod[8].text = "Musik: Nyala";
                this.Prevod[9].text = "Musik: Mati";
                this.Prevod[10].text = "Kamu sekarang\nmemiliki versi bebas iklan,\nTerima kasih kepada\n'Aplikasi terbaik hari ini'";
                this.Prevod[11].text = "Level: sangat mudah";
                this.Prevod[12].text = "Level: sangat sulit";
                this.Prevod[13].text = "Buka naga ini";
                this.Prevod[14].text = "Buka semua naga";
                this.Prevod[15].text = "Hilangkan iklan";
                this.Prevod[16].text = "Diskon" + cena1;
                this.Prevod[17].text = "Diskon" + cena2;
                this.Prevod[18].text = "Beli sekarang";
                this.Prevod[19].text = "Beli sekarang";
                this.Prevod[20].text = "Pulihkan pembelian";
                break;
            // Korean. Slot 10 has a single line break and shows on two lines.
            case 17:
                this.Prevod[0].text = "아니오";
                this.Prevod[1].text = "네";
                this.Prevod[2].text = "정말 끝내시겠습니까?";
                this.Prevod[3].text = "정말 끝내시겠습니까?";
                this.Prevod[4].text = "언어";
                this.Prevod[5].text = "레벨: 쉬움";
                this.Prevod[6].text = "레벨: 중간";
                this.Prevod[7].text = "레벨: 어려움";
                this.Prevod[8].text = "음악: 켜기";
                this.Prevod[9].text = "음악: 끄기";
                this.Prevod[10].text = "어플의 날’ 덕분에, \n이제는 광고가 없는 버전을 가지실 수 있습니다.";
                this.Prevod[11].text = "레벨: 아주 쉬움";
                this.Prevod[12].text = "레벨: 아주 어려움";
                this.Prevod[13].text = "이 용을 사용";
                this.Prevod[14].text = "모든 용사용";
                this.Prevod[15].text = "광고 없애기";
                this.Prevod[16].text = "할인" + cena1;
                this.Prevod[17].text = "할인" + cena2;
                this.Prevod[18].text = "지금 구매하기";
                this.Prevod[19].text = "지금 구매하기";
                this.Prevod[20].text = "구매 복원하기";
                break;
            // Japanese with full-width punctuation. Slot 10 has one line break and shows on two
            // lines.
            case 18:
                this.Prevod[0].text = "いいえ";
                this.Prevod[1].text = "はい";
                this.Prevod[2].text = "本当に終了しますか？";
                this.Prevod[3].text = "本当に終了しますか？";
                this.Prevod[4].text = "言語";
                this.Prevod[5].text = "レベル：かんたん";
                this.Prevod[6].text = "レベル：ふつう";
                this.Prevod[7].text = "レベル：むずかしい";
                this.Prevod[8].text = "音楽：オン";
                this.Prevod[9].text = "音楽：オフ";
                this.Prevod[10].text = "「App of the Day」\nによって、広告なしのバージョンを入手しました。";
                this.Prevod[11].text = "レベル：とてもかんたん";
                this.Prevod[12].text = "レベル：とてもむずかしい";
                this.Prevod[13].text = "この竜使えるようにする";
                this.Prevod[14].text = "すべてのドラゴン使えるようにする";
                this.Prevod[15].text = "広告を取り除く";
                this.Prevod[16].text = "割引" + cena1;
                this.Prevod[17].text = "割引" + cena2;
                this.Prevod[18].text = "今すぐ購入";
                this.Prevod[19].text = "今すぐ購入";
                this.Prevod[20].text = "購入アイテムを再度読み込む";
                break;
            // Same as case 15, except that the delayed swap loads "prevodi/2". All labels are
            // blanked, so only the texture changes.
            case 19:
                this.LokalizujTexture(19);
                // As in case 15, all 21 slots are emptied so no earlier text remains visible.
                this.Prevod[0].text = string.Empty;
                this.Prevod[1].text = string.Empty;
                this.Prevod[2].text = string.Empty;
                this.Prevod[3].text = string.Empty;
                this.Prevod[4].text = string.Empty;
                this.Prevod[5].text = string.Empty;
                this.Prevod[6].text = string.Empty;
                this.Prevod[7].text = string.Empty;
                this.Prevod[8].text = string.Empty;
                this.Prevod[9].text = string.Empty;
                this.Prevod[10].text = string.Empty;
                this.Prevod[11].text = string.Empty;
                this.Prevod[12].text = string.Empty;
                this.Prevod[13].text = string.Empty;
                this.Prevod[14].text = string.Empty;
                this.Prevod[15].text = string.Empty;
                this.Prevod[16].text = string.Empty;
                this.Prevod[17].text = string.Empty;
                this.Prevod[18].text = string.Empty;
                this.Prevod[19].text = string.Empty;
                this.Prevod[20].text = string.Empty;
                break;
            // Greek. Slots 8 and 9 read as music and without music rather than on and off.
            case 20:
                this.Prevod[0].text = "Οχι";
                this.Prevod[1].text = "Ναι";
                this.Prevod[2].text = "Κλείστε....Είστε σίγουροι?";
                this.Prevod[3].text = "Κλείστε....Είστε σίγουροι?";
                this.Prevod[4].text = "Γλωσσα";
                this.Prevod[5].text = "Επίπεδο: Εύκολο";
                this.Prevod[6].text = "Επίπεδο: Κανονικό";
                this.Prevod[7].text = "Επίπεδο: Δύσκολο";
                this.Prevod[8].text = "Μουσική";
                this.Prevod[9].text = "Χωρις Μουσική";
                this.Prevod[10].text = "Έχετε τώρα έκδοση\n χωρίς διαφημισεις,\n χάρη στην \n«App of the Day».";
                this.Prevod[11].text = "Επίπεδο:πολύ εύκολο";
                this.Prevod[12].text = "Επίπεδο:πολύ δύσκολο";
                this.Prevod[13].text = "Ξεκλειδώστε αυτό το δράκο";
                this.Prevod[14].text = "Ξεκλειδώστε όλες οι δράκοι";
                this.Prevod[15].text = "Αφαιρέσετε τις διαφημίσεις";
                this.Prevod[16].text = "Εκπτωση" + cena1;
                this.Prevod[17].text = "Εκπτωση" + cena2;
                this.Prevod[18].text = "Αγοράστε τώρα";
                this.Prevod[19].text = "Αγοράστε τώρα";
                this.Prevod[20].text = "Αποκαταστήστε αγορά";
                break;
            // Vietnamese. Slot 20 is the longest restore-purchase label of all the cases.
            case 21:
                this.Prevod[0].text = "không";
                this.Prevod[1].text = "Có";
                this.Prevod[2].text = "Thoát...Bạn có chắc không?";
                this.Prevod[3].text = "Thoát...Bạn có chắc không?";
                this.Prevod[4].text = "Ngôn ngữ";
                this.Prevod[5].text = "Mức độ : Dễ";
                this.Prevod[6].text = "Mức độ : Trung bình";
                this.Prevod[7].text = "Mức độ : Khó";
                this.Prevod[8].text = "Nhạc : Bật";
                this.Prevod[9].text = "Nhạc : Tắt";
                this.Prevod[10].text = "Bây giờ bạn có phiên \nbản quảng cáo miễn phí,\n nhờ vào ứng dụng \n'App of the Day' ( Ứng dụng của ngày)";
                this.Prevod[11].text = "mức độ : rất dễ ";
                this.Prevod[12].text = "mức độ : rất khó";
                this.Prevod[13].text = "Mở con rồng này";
                this.Prevod[14].text = "Mở tất cả các con rồng";
                this.Prevod[15].text = "Xóa quảng cáo";
                this.Prevod[16].text = "Giảm giá" + cena1;
                this.Prevod[17].text = "Giảm giá" + cena2;
                this.Prevod[18].text = "Mua ngay";
                this.Prevod[19].text = "Mua ngay";
                this.Prevod[20].text = "Khôi phục lại những thứ đã mua";
                break;
            // Romanian. Slots 5–7, 11 and 12 hold exactly the same text as case 0.
            case 22:
                this.Prevod[0].text = "Nu";
                this.Prevod[1].text = "Da";
                this.Prevod[2].text = "Ești sigur că vrei să ieși?";
                this.Prevod[3].text = "Ești sigur că vrei să ieși?";
                this.Prevod[4].text = "Limbă";
                this.Prevod[5].text = "LEVEL  : EASY";
                this.Prevod[6].text = "LEVEL  : MEDIUM";
                this.Prevod[7].text = "LEVEL  : HARD";
                this.Prevod[8].text = "Muzică: Pornită";
                this.Prevod[9].text = "Muzică: Oprită";
                this.Prevod[10].text = "Ai disponibilă versiune \nfără reclame,\n mulțumită \n„Aplicației Zilei”";
                this.Prevod[11].text = "LEVEL  : VERY EASY";
                this.Prevod[12].text = "LEVEL  : VERY HARD";
                this.Prevod[13].text = "Deblochează acest dragon";
                this.Prevod[14].text = "Deblochează toate dragoni";
                this.Prevod[15].text = "Elimină reclamele";
                this.Prevod[16].text = "Reducere" + cena1;
                this.Prevod[17].text = "Reducere" + cena2;
                this.Prevod[18].text = "Cumpără acum";
                this.Prevod[19].text = "Cumpără acum";
                this.Prevod[20].text = "Returnează achiziția";
                break;
            // Bulgarian in Cyrillic script, using the same slot order.
            case 23:
                this.Prevod[0].text = "Не";
                this.Prevod[1].text = "Da";
                this.Prevod[2].text = "Изход... Сигурни ли сте?";
                this.Prevod[3].text = "Изход... Сигурни ли сте?";
                this.Prevod[4].text = "Език";
                this.Prevod[5].text = "Ниво: лесно";
                this.Prevod[6].text = "Ниво: средно";
                this.Prevod[7].text = "Ниво: трудно";
                this.Prevod[8].text = "Музика: вкл.";
                this.Prevod[9].text = "Музика: изкл.";
                this.Prevod[10].text = "Вече имате версия \nбез реклами,\n благодарение на \n„Приложение на деня“";
                this.Prevod[11].text = "Ниво: много лесно";
                this.Prevod[12].text = "Ниво: много трудно";
                this.Prevod[13].text = "Отключи този дракон";
                this.Prevod[14].text = "Отключи всички дракони";
                this.Prevod[15].text = "Премахни рекламите";
                this.Prevod[16].text = "Намаление" + cena1;
                this.Prevod[17].text = "Намаление" + cena2;
                this.Prevod[18].text = "Купи сега!";
                this.Prevod[19].text = "Купи сега!";
                this.Prevod[20].text = "Възстанови покупката";
                break;
            // Malay, using the same slot order. This is the highest case number, so values above
            // 24 match no case.
            case 24:
                this.Prevod[0].text = "Tidak";
                this.Prevod[1].text = "Ya";
                this.Prevod[2].text = "Berhenti ... anda pasti?";
                this.Prevod[3].text = "Berhenti ... anda pasti?";
                this.Prevod[4].text = "Bahasa : My";
                this.Prevod[5].text = "Tahap : Mudah";
                this.Prevod[6].text = "Tahap: Sederhana";
                this.Prevod[7].text = "Tahap: Sukar";
                this.Prevod[8].text = "Muzik: Buka";
                this.Prevod[9].text = "Muzik: Tutup";
                this.Prevod[10].text = "Anda kini mempunyai versi \ntanpa-iklan,\n terima kasih kepada \n'App Hari Ini'";
                this.Prevod[11].text = "Tahap: ssangat mudah";
                this.Prevod[12].text = "Tahap: sangat sukar";
                this.Prevod[13].text = "Buka naga ini";
                this.Prevod[14].text = "Buka semua naga";
                this.Prevod[15].text = "Buang iklan";
                this.Prevod[16].text = "Diskaun" + cena1;
                this.Prevod[17].text = "Diskaun" + cena2;
                this.Prevod[18].text = "Beli sekarang";
                this.Prevod[19].text = "Beli sekarang";
                this.Prevod[20].text = "Kembalikan pembelian";
                break;
        }
    }
}
