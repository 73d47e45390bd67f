using System.IO;

/// <summary>
/// This singleton holds persistent player totals next to per-mission counters that are added to the
/// totals by the Flush methods. XP and money earned without a pilot name are also kept in static
/// counters that survive reloads.
/// </summary>
public class Player : PropertiesCache, ISave
{
  #region PROPERTIES

  /// <summary>Singleton, image of the class instance.</summary>
  public static Player Instance { get; private set; }

	/// <summary>Obecnie zebrane pieniądze w aktualnej misji.</summary>
  public int CurrentMissionMoney { get; private set; }
  

  /// <summary>Aktualny level gracza bazujący na jego wskaźniku XP.</summary>
  public int CurrentLevel
  {
    get
    {
      // This returns level 0 until PlayerSettings exists, so a level comparison made before that
      // can report a change.
      return PlayerSettings.Instance != null
        ? PlayerSettings.Instance.GetLevelForXP(this.TotalXP)
        : 0;
    }
  }

  /// <summary>Czy gracz wybrał już swoją preferowaną metodę sterowania?</summary>
  public bool SetChooseControllOff { get; set; }

  /// <summary>Całkowity XP gracza.</summary>
  public int TotalXP { get; private set; }

  /// <summary>Całkowite pieniądze gracza.</summary>
  public int TotalMoney { get; private set; }

  /// <summary>Całkowite paliwo gracza.</summary>
  public int TotalFuel { get; private set; }

  /// <summary>Nazwa pilota.</summary>
  public string PilotName { get; set; }

  /// <summary>Nazwa firmy.</summary>
	public string CompanyName { get; set; }
  
	/// <summary>Indeks zdjęcia profilowego z listy zdjęć do wyboru. </summary>
	public int PlayerPhotoIndex { get; set; } 

	/// <summary>Indeks zdjęcia firmy. </summary>
	public int CompanyIconIndex { get; set; } 

  /// <summary>Ostatnio używana kamera <see cref="CameraManager"/> do widzenia gracza.</summary>
  public int LastUsedCameraIndex { get; set; }

  /// <summary>Obecny zwiększony XP bazujący na aktualnej misji.</summary>
  /// <see cref="GameplayManager.MissionState"/>
  public int CurrentMissionXP { get; private set; }

  public void AddCurrentMissionXP(int xpToAdd)
  {
    this.CurrentMissionXP += xpToAdd;
  }

  public void AddCurrentMissionMoney(int moneyToAdd)
  {
    this.CurrentMissionMoney += moneyToAdd;
  }

  public void AddCurrentMissionFuel(int fuelToAdd)
  {
    this.CurrentMissionFuel += fuelToAdd;
  }

  public void AddCurrentMissionXP(float xpToAdd)
  {
    // The cast truncates toward zero: 2.9 adds 2 and -2.9 adds -2.
    this.AddCurrentMissionXP((int)xpToAdd);
  }

  public void AddCurrentMissionMoney(float moneyToAdd)
  {
    this.AddCurrentMissionMoney((int)moneyToAdd);
  }

  public void AddCurrentMissionFuel(float fuelToAdd)
  {
    this.AddCurrentMissionFuel((int)fuelToAdd);
  }

  /// <summary>Resetuje obecny wskaźnik doświadczenia obecnej misji <see cref="GameplayManager.MissionState"/>.</summary>
  public void ResetCurrentMissionXP()
  {
    this.CurrentMissionXP = 0;
  }

  /// <summary>Resetuje pieniądze zebrane w obecnej misji.</summary>
  /// <see cref="GameplayManager.MissionState"/>
  public void ResetCurrentMissionMoney()
  {
    this.CurrentMissionMoney = 0;
  }

  /// <summary>Resetuje paliwo zebrane w obecnej misji.</summary>
  /// <see cref="GameplayManager.MissionState"/>
  public void ResetCurrentMissionFuel()
  {
    this.CurrentMissionFuel = 0;
  }

  /// <summary>Obecny zwiększony fuel bazujący na aktualnej misji.</summary>
  /// <see cref="GameplayManager.MissionState"/>
  public int CurrentMissionFuel { get; private set; }
  
  /// <summary>Reset statystyk i przekazanie CurrentMissionXP do TotalXP.</summary> 
  public void FlushMissionXPToPlayerXP()
  {
    // The XP is added before the counter is reset, so a save triggered inside AddXP already holds
    // the new total.
    this.AddXP(this.CurrentMissionXP);
    this.ResetCurrentMissionXP();
  }

  /// <summary>Reset statystyk i przekazanie CurrentMissionMoney do TotalMoney.</summary> 
  public void FlushMissionMoneyToPlayerMoney()
  {
    this.AddMoney(this.CurrentMissionMoney);
    // The analytics event reads CurrentMissionMoney, so it has to run before the reset or it would
    // report 0.
    this.NotifyOnPlayerReceivedMoney();
    this.ResetCurrentMissionMoney();
  }

  /// <summary>Reset statystyk i przekazanie CurrentMissionFuel do TotalFuel.</summary> 
  public void FlushMissionFuelToPlayerFuel()
  {
    this.AddFuel(this.CurrentMissionFuel);
    // Like the money flush, the fuel event reads CurrentMissionFuel and must run before it is
    // zeroed.
    this.NotifyOnPlayerReceivedFuel();
    this.ResetCurrentMissionFuel();    
  }

  #endregion

  /// <summary>Dodaje xp do bazowego expa bez zresetownia biezacego xp z misji w odroznieniu do AddXP.</summary>
  /// <param name="xpToAdd">XP do dodania</param>
  public void AddXP(float xpToAdd)
  {
    this.AddXP((int)xpToAdd);
  }

  public void SchemeChoosen()
  {
    this.SetChooseControllOff = true;

    if(string.IsNullOrEmpty(this.PilotName))
    {
      // This flag is kept statically so that the control choice made before a profile exists is
      // carried into the first profile by SetDefaultData.
      NoAccountSetChooseControllOff = true;
    }

    GameSaveManager.Instance.SaveCurrentPlayerGame();
  }

  /// <summary>Dodaje xp do bazowego expa bez zresetownia biezacego xp z misji w odroznieniu do AddXP.</summary>
  /// <param name="xpToAdd">XP do dodania</param>
  public void AddXP(int xpToAdd)
  {
    // Odczytaj obecny level oraz zwiększ xp
    int oldLevel = this.CurrentLevel;
    this.TotalXP += xpToAdd;

    // Jeżeli poziom nie jest taki sam przed oraz po dodaniu xpToAdd, masz changes.
    int newLevel = this.CurrentLevel;
    // Only a change in level raises the event; a gain that crosses several levels still notifies
    // once.
    if (oldLevel != newLevel)
    {
      GameplayActions.Instance.NotifyOnNewLevel();
    }

    if (string.IsNullOrEmpty(this.PilotName))
    {
      // XP earned without a pilot name is also added to the static no-account counter, which
      // SetDefaultData later merges into the one existing profile.
      NoAccountTotalXP += xpToAdd;
    }

		// Every XP gain writes the save immediately, so many small gains cause many writes.
		GameSaveManager.Instance.SaveCurrentPlayerGame();
  }

  /// <summary>
  /// Zapisuje wartość pieniędzy gracza 
  /// </summary>
  public void AddMoney(int moneyToAdd)
  {
    this.TotalMoney += moneyToAdd;

    if (string.IsNullOrEmpty(this.PilotName))
    {
      NoAccountTotalMoney += moneyToAdd;
    }

    GameSaveManager.Instance.SaveCurrentPlayerGame();
  }

  public void AddMoney(float moneyToAdd)
  {
    this.AddMoney((int)moneyToAdd);
  }

  public void AddFuel(int amount)
  {
    this.TotalFuel += amount;
    // Unlike XP and money, fuel has no no-account counter, so fuel earned before a profile exists
    // is not carried over.
    GameSaveManager.Instance.SaveCurrentPlayerGame();
  }

  public void AddFuel(float amount)
  {
    this.AddFuel((int)amount);
  }

  /// <summary> Wczytuje wszystkie informacje o Playerze. Ustawia domyślne statystyki gracza w razie problemów. 
  /// Nadaje odpowiednie wartości dla pól:
  /// <see cref="TotalXP"/>,
  /// <see cref="PilotName"/>,
  /// <see cref="CompanyName"/>,
  /// <see cref="CompanyIconIndex"/> oraz
  /// <see cref="LastUsedCameraIndex"/> po wczytaniu z pliku.
  /// </summary>
  public void Load(BinaryReader binaryReader)
  {
    if (binaryReader == null)
      return;

    // Podstawowe wartości dla pozostałych pól
    this.SetDefaultData();
    // No-account progress that SetDefaultData merged is added on top of the loaded values.
    int noAccountXP = this.TotalXP - PlayerSettings.Instance.StartXP;
    int noAccountMoney = this.TotalMoney - PlayerSettings.Instance.StartMoney;
    bool noAccountSetChooseControllOff = this.SetChooseControllOff;

    try
    {
      // The read order must match Save exactly, since BinaryReader has no field markers; inserting
      // a field breaks older saves.
      this.TotalXP = binaryReader.ReadInt32() + noAccountXP;
      this.TotalMoney = binaryReader.ReadInt32() + noAccountMoney;
      this.TotalFuel = binaryReader.ReadInt32();
      this.PilotName = binaryReader.ReadString();
      this.CompanyName = binaryReader.ReadString();
      this.CompanyIconIndex = binaryReader.ReadInt32();
      this.PlayerPhotoIndex = binaryReader.ReadInt32();
      this.LastUsedCameraIndex = binaryReader.ReadInt32();
      // If the stream ends early, the fields read so far keep their loaded values and the rest
      // keep the defaults set above.
      this.SetChooseControllOff = binaryReader.ReadBoolean() || noAccountSetChooseControllOff;
    }
    catch (System.Exception exception)
    {
      UnityEngine.Debug.Log
        ("[Player] zostanie uzupelniony domyslnymi wartosciami. " +
         " [" + exception.Message + "]");
    }
  }
  
  /// <summary> Zapisuje wszystkie informacje zawarte wewnątrz obecnych pól w obiekcie.</summary>
  /// <param name="binaryWriter">Stream, do którego ma być zapisana instancja obiektu.</param>
  public void Save(BinaryWriter binaryWriter)
  {
    if (binaryWriter == null)
      return;

    // Zapisz informacje o PlayerObject bezpośrednio wewnątrz {binaryWriter}
    binaryWriter.Write(this.TotalXP);
    binaryWriter.Write(this.TotalMoney);
    binaryWriter.Write(this.TotalFuel);
    // BinaryWriter.Write(string) throws on null; SetDefaultData sets both names to empty, but a
    // setter given null would make this fail.
    binaryWriter.Write(this.PilotName);
    binaryWriter.Write(this.CompanyName);
    binaryWriter.Write(this.CompanyIconIndex);
    binaryWriter.Write(PlayerPhotoIndex);
    binaryWriter.Write(this.LastUsedCameraIndex);
    binaryWriter.Write(this.SetChooseControllOff);
  }
  protected override void Start()
  {
    base.Start();
  }

  protected override void Update()
  {
    base.Update();
  }

  protected override void Awake()
  {
    base.Awake();

    // Zapisz obecną instancję obiektu jako singleton
    Player.Instance = this;

    // Wprowadź domyslne wartości dla obiektu.
    this.SetDefaultData();
  }

  /// <summary>Wprowadza domyślne wartości dla XP, pilot name, company name itp. W zasadzie, pozwala na
  /// alokacje dynamicznej pamięci i nadanie wartości związanych z inicjalizacja obiektu Player.
  /// <para>
  /// Gdy nie posiadamy utworzonego profilu, XP i pieniądze są zbierane osobno, razem z wyborem sterowania.
  /// Gdy istnieje dokładnie jeden profil, są one dodawane do statystyk gracza, a liczniki resetowane.
  /// </para>
  /// </summary>
  private void SetDefaultData()
  {
    // Pobierz jakie wartości gracz miał mieć na starcie settinga gry
    this.TotalXP = PlayerSettings.Instance.StartXP;
    this.TotalMoney = PlayerSettings.Instance.StartMoney;
    this.TotalFuel = PlayerSettings.Instance.StartFuel;
    this.PilotName = string.Empty;
    this.CompanyName = string.Empty;
    this.CompanyIconIndex = 0;
    this.PlayerPhotoIndex = 0;
    this.LastUsedCameraIndex = -1;
    this.SetChooseControllOff = false;

    // Uzupelnij dane no account prawda dane po załadowaniu (overwrite danych domylsynych)
    if (ProfileManager.Instance != null && ProfileManager.Instance.ProfilesCount == 1)
    {
      // This merge applies only when exactly one profile exists, and the counters are cleared
      // after it, so no-account progress is added only once.
      this.TotalXP += NoAccountTotalXP;
      this.TotalMoney += NoAccountTotalMoney;

      this.SetChooseControllOff = NoAccountSetChooseControllOff;
      NoAccountSetChooseControllOff = false;

      // Reset licznikow no account
      NoAccountTotalXP = 0;
      NoAccountTotalMoney = 0;
    }
  }

  /// <summary>Wywołanie akcji Analytics eventu wywołanego, gdy gracz otrzymał money.</summary> 
  private void NotifyOnPlayerReceivedMoney()
  {
    if (SceneFlagsManager.Instance.LoadWorldMapOnMissionExitFlag)
    {
      // The event location is taken from the scene flag, and the amount sent is the current
      // mission money before the reset.
      GoogleAnalyticsManager.Instance.NotifyOnCashReceived(GoogleAnalyticsManager.EventLocation.WORLD_MAP, this.CurrentMissionMoney);
    }
    else
    {
      GoogleAnalyticsManager.Instance.NotifyOnCashReceived(GoogleAnalyticsManager.EventLocation.MISSION, this.CurrentMissionMoney);
    }
  }

  /// <summary>Wywołanie akcji Analytics eventu wywołanego, gdy gracz otrzymał fuel.</summary> 
  private void NotifyOnPlayerReceivedFuel()
  {
    if (SceneFlagsManager.Instance.LoadWorldMapOnMissionExitFlag)
    {
      GoogleAnalyticsManager.Instance.NotifyOnFuelReceived(GoogleAnalyticsManager.EventLocation.WORLD_MAP, this.CurrentMissionFuel);
    }
    else
    {
      GoogleAnalyticsManager.Instance.NotifyOnFuelReceived(GoogleAnalyticsManager.EventLocation.MISSION, this.CurrentMissionFuel);
    }
  }

  private static bool NoAccountSetChooseControllOff { get; set; }
  private static int NoAccountTotalXP { get; set; }
  private static int NoAccountTotalMoney { get; set; }
} 
