/*
 * Stores the chosen language index in PlayerPrefs under "Wjezik" and fills the Prevod text meshes
 * with button labels for that language. UpdateJezika reads the saved index and SnimiJezik saves a
 * new one. Both copy the index into the static RemComInt and then go through LokalizujCom to
 * Lokalizuj, which picks the labels by index. SnimiBool and UcitajBool store booleans as the ints
 * 1 and 0.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class JeziciGame : MonoBehaviour
{
	public TextMesh[] Prevod;
	/// <summary>
	/// Static, so every instance shares the current language index.
	/// </summary>
	public static int idJezik;

	/// <summary>
	/// Last index passed on to Lokalizuj; LokalizujCom reuses it instead of taking an argument.
	/// </summary>
	public static int RemComInt=0;
	void Start()
	{
	}
	
	public static void SnimiBool(string stmp,bool btmp)
	{
		int itmp;
		// Booleans are kept as 1 for true and 0 for false, since PlayerPrefs has no boolean type.
		if(btmp)itmp=1;else itmp=0;
		PlayerPrefs.SetInt(stmp,itmp);
	}
	
	public static bool UcitajBool(string stmp)
	{
		// A missing key reads as 0 and loads as false; any stored value other than exactly 1 also
		// counts as false.
		int itmp=PlayerPrefs.GetInt(stmp,0);
		if(itmp==1)return true;else return false;
	}
	
	public void LokalizujCom()
	{
		// Lokalizuj receives RemComInt, so callers must set it first, as UpdateJezika and
		// SnimiJezik do.
		Lokalizuj(RemComInt);
	}
	
	
	public void UpdateJezika()
	{
		idJezik=0;

		// With nothing saved yet the index falls back to 0, the English labels.
		if (PlayerPrefs.HasKey("Wjezik")) {
						idJezik = PlayerPrefs.GetInt ("Wjezik");
				} else {
						idJezik = 0;
						
				}
		// RemComInt mirrors idJezik so that LokalizujCom localises to the loaded language.
		RemComInt = idJezik;
		
		LokalizujCom();

	}

	public void SnimiJezik(int idTmp) 
	{
		// Any int is stored; Lokalizuj ignores a value that matches no case and leaves the labels
		// as they were.
		PlayerPrefs.SetInt("Wjezik",idTmp);
		idJezik=idTmp;
		RemComInt=idJezik;
		
		LokalizujCom();
	}

	public void LokalizujTexture(int n) {
		// The coroutine started here waits 0.1 seconds and then ends without changing anything.
		StartCoroutine (zamenitexture (n));
	}

	IEnumerator zamenitexture(int n) {
		yield return new WaitForSeconds (.1f);
	}

	public void DefaultTexture() {
	}

	//LANGUAGE METHOD
	public void Lokalizuj(int n)
	{
		// Without an assigned array nothing changes; most cases write slots 0 to 5, so Prevod
		// needs at least six text meshes.
		if (Prevod == null)return;

		DefaultTexture ();
		// n picks the language; an index that matches no case, for example 25 or -1, leaves every
		// label as it was.
		switch(n)
		{
		// Each language case fills the same six slots in the same order: Facebook, More Games,
		// Play Again, Save, Share, Wallpaper.
		case 0:  // ENGLISH
			Prevod [0].text = "Facebook";
			Prevod [1].text = "More Games";
			Prevod [2].text = "Play Again";
			Prevod [3].text = "Save";
			Prevod [4].text = "Share";
			Prevod [5].text = "Wallpaper";
			break;
		case 1:  // FRANCE
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Plus De Jeux";
			Prevod [2].text = "Rejouer ";
			Prevod [3].text = "Sauvegarder";
			Prevod [4].text = "Partager";
			Prevod [5].text = "Fond D'écran";
			break;
		case 2:  // GERMAN
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Mehr Spiele";
			Prevod [2].text = "nochmal spielen";
			Prevod [3].text = "Speichern";
			Prevod [4].text = "Teilen";
			Prevod [5].text = "Hintergrundbild";
			break;
		case 3:  // ITALY
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Altri Giochi";
			Prevod [2].text = "Gioca Ancora";
			Prevod [3].text = "Salva";
			Prevod [4].text = "Condividere";
			Prevod [5].text = "Sfondo";
			break;
		case 4:  // SPAIN
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Más juegos";
			Prevod [2].text = "Reproducir de nuevo";
			Prevod [3].text = "Guardar";
			Prevod [4].text = "Compartir";
			Prevod [5].text = "Fondo de pantalla";
			break;
		case 5:  // PORTUGAL
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Mais Jogos";
			Prevod [2].text = "Jogar Novamente";
			Prevod [3].text = "Salvar";
			Prevod [4].text = "Compatilhar";
			Prevod [5].text = "Pano de Fundo";
			break;
		case 6:  // RUSSIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Еще игры";
			Prevod [2].text = "Играть снова";
			Prevod [3].text = "Сохранить";
			Prevod [4].text = "Поделиться";
			Prevod [5].text = "Обои";
			break;
		case 7:  // POLAND
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Więcej gry";
			Prevod [2].text = "Zagrać ponownie";
			Prevod [3].text = "Oszczędzać";
			Prevod [4].text = "Wklej";
			Prevod [5].text = "Tapeta";
			break;
		case 8:  // CZECH_REPUBLIC
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Další Hry";
			Prevod [2].text = "Zahrál Znovu";
			Prevod [3].text = "Uložit";
			Prevod [4].text = "Akcie";
			Prevod [5].text = "Tapeta";
			break;
		case 9:  // SWEDEN
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Fler spel";
			Prevod [2].text = "Spela igen";
			Prevod [3].text = "Spara";
			Prevod [4].text = "Dela";
			Prevod [5].text = "Bakgrundsbild";
			break;
		case 10: // NETHERLANDS
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Meer Spelen";
			Prevod [2].text = "Speel Weer";
			Prevod [3].text = "Sparen";
			Prevod [4].text = "Aandeel";
			Prevod [5].text = "Achtergrond";
			break;
		case 11: // BOSNIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Jos igrica";
			Prevod [2].text = "Ponovite igru";
			Prevod [3].text = "Sacuvajte ";
			Prevod [4].text = "Podelite";
			Prevod [5].text = "Pozadina";
			break;
		case 12:  // CROATIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Jos igrica";
			Prevod [2].text = "Ponovite igru";
			Prevod [3].text = "Sacuvajte ";
			Prevod [4].text = "Podijelite";
			Prevod [5].text = "Pozadina";
			break;
		case 13:  // TURK
			Prevod [0].text = "Facebook";
			Prevod [1].text = "daha fazla";
			Prevod [2].text = "tekrar oyna";
			Prevod [3].text = "kaydet";
			Prevod [4].text = "paylaş";
			Prevod [5].text = "Duvar kağıdı";
			break;
		case 14:  // CHINA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "更多游戏";
			Prevod [2].text = "重新游戏";
			Prevod [3].text = "保存";
			Prevod [4].text = "共享";
			Prevod [5].text = "壁纸";
			break;
		// Cases 15 and 19 blank slots 0 to 9, so here Prevod must hold at least ten text meshes or
		// the indexing throws IndexOutOfRangeException.
		case 15: 
			LokalizujTexture(15);
			Prevod [0].text = "";
			Prevod [1].text = "";
			Prevod [2].text = "";
			Prevod [3].text = "";
			Prevod [4].text = "";
			Prevod [5].text = "";
			Prevod [6].text = "";
			Prevod [7].text = "";
			Prevod [8].text = "";
			Prevod [9].text = "";
			break;
		case 16: // INDONESIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Lebih Banyak Game";
			Prevod [2].text = "Main Lagi";
			Prevod [3].text = "Simpan";
			Prevod [4].text = "Berbagi";
			Prevod [5].text = "Wallpaper";
			break;
		// Unlike the other cases that fill labels, Korean also translates the first label instead
		// of writing "Facebook".
		case 17:  // KOREA
			Prevod [0].text = "페이스북";
			Prevod [1].text = "더많은 게임 ";
			Prevod [2].text = "다시하기";
			Prevod [3].text = "저장하기";
			Prevod [4].text = "공유하기";
			Prevod [5].text = "배경화면";
			break;
		case 18:  // JAPAN
			Prevod [0].text = "Facebook";
			Prevod [1].text = "その他のゲーム";
			Prevod [2].text = "ゲームを再開";
			Prevod [3].text = "セーブ";
			Prevod [4].text = "シェアする";
			Prevod [5].text = "壁紙";
			break;
		// Same blanking as case 15, but without starting the texture coroutine.
		case 19: 
			Prevod [0].text = "";
			Prevod [1].text = "";
			Prevod [2].text = "";
			Prevod [3].text = "";
			Prevod [4].text = "";
			Prevod [5].text = "";
			Prevod [6].text = "";
			Prevod [7].text = "";
			Prevod [8].text = "";
			Prevod [9].text = "";
			break;
		case 20:  // GREECE
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Περισσότερα παιχνίδια";
			Prevod [2].text = "Παιξτε Ξανά";
			Prevod [3].text = "Αποθήκευστε";
			Prevod [4].text = "Μοιραστείτε";
			Prevod [5].text = "Φοντος";
			break;
		case 21:  // VIETNAM
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Các trò chơi khác";
			Prevod [2].text = "Chơi lại";
			Prevod [3].text = "Lưu";
			Prevod [4].text = "Chia sẻ";
			Prevod [5].text = "Hình nền";
			break;
		case 22:  // ROMANIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Mai Multe Jocuri";
			Prevod [2].text = "Mulai Lagi";
			Prevod [3].text = "Salvează";
			Prevod [4].text = "Distribuie";
			Prevod [5].text = "Wallpaper";
			break;
		case 23:  // BULGARIA
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Още игри";
			Prevod [2].text = "Играй отново";
			Prevod [3].text = "Запазване";
			Prevod [4].text = "Споделяне";
			Prevod [5].text = "Тапет";
			break;
		case 24: // MALAY
			Prevod [0].text = "Facebook";
			Prevod [1].text = "Permainan Lain";
			Prevod [2].text = "Mula semula";
			Prevod [3].text = "Simpan";
			Prevod [4].text = "Kongsi";
			Prevod [5].text = "Wallpaper";
			break;

		}
		
	}
}
