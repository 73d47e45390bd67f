using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary> Manager przechowuje globalne elementy tworzone przy załadowaniu każdej z plansz (scen) a niezniszczalne
/// podczas przejścia pomiędzy poszczególnymi scenami.
/// </summary>
public class PreserveObjectManager : PropertiesCache
{
  #region INSPECTOR SERIALIZABLE DATA STUFF

  /// <summary> Klasa służy jako reprezentacja wszystkich niezbędnych pól w obrębie każdej budowy dla poszczególnej platformy z gry.</summary> 
  [Serializable]
  private class BuildCustomObject
  {
    /// <summary>Definiuje w którym buildzie ma nastąpić wygenerowanie wszystkich elementów wewnątrz <see cref="elementsToSpawn"/>.</summary>
    [SerializeField] BuildVersionType versionType;

    /// <summary>Wszystkie elementy będą spawnione wewnątrz zdefiniowanego elementu <see cref="versionType"/>.</summary>
    [SerializeField] List<GameObject> elementsToSpawn = new List<GameObject>();

    /// <summary>Definiuje w którym buildzie ma nastąpić wygenerowanie wszystkich elementów wewnątrz <see cref="elementsToSpawn"/>.</summary>
    public BuildVersionType VersionType { get { return this.versionType; } }

    /// <summary>Wszystkie elementy będą spawnione wewnątrz zdefiniowanego elementu <see cref="versionType"/>.</summary>
    public List<GameObject> ElementsToSpawn { get { return this.elementsToSpawn; } }
  } // class BuildCustomObject

  /// <summary> Enum, odpowiada za konkretną wersję build'a.
  /// </summary>
  public enum BuildVersionType
  {
    /// <summary>Brak informacji o definiacji wersji budowanej aplikacji.</summary>
    NONE,

    /// <summary>Wersja ios.</summary>
    IOS,

    /// <summary>Wersja andriod (global).</summary>
    ANDRIOD_GLOBAL,

    /// <summary>Wersja andriod (china).</summary>
    ANDRIOD_CHINA
  }

  /// <summary> Wszystkie obiekty zdefiniowane wewnątrz tego pola będę spawnowane niezależnie od wersji dla platformy.</summary> 
  [SpaceAttribute(15)]
  [SerializeField] List<GameObject> defaultElementsToSpawnOnAwake = new List<GameObject>();

	/// <summary> Tworzony element tylko w danej wersji.</summary> 
	[SpaceAttribute(10)]
	[SerializeField] List<BuildCustomObject> currentVersionsCollection = new List<BuildCustomObject>();

	/// <summary> Elementy tworzone poza managerem (bez rodzica), niezależnie od wersji.</summary> 
  [SpaceAttribute(10)]
  [SerializeField] List<GameObject> globalElementsToSpawnOnAwake = new List<GameObject>();

  /// <summary> Gdy zaznaczone, obiekty z listy <see cref="debugObjectsToSpawnOnAwake"/> będą spawnowane również w edytorze.</summary> 
  [TooltipAttribute("Gdy jest zaznaczone, obiekty z listy Debug Objects beda spawnowane rowniez w edytorze.")]
  [SerializeField] bool spawnDebugObjectsInEditor;

  /// <summary> Spawnuje obiekty tylko w buildach posiadających zaznaczony Development Build (Debug.isDebugBuild == true).</summary> 
  [TooltipAttribute("Spawnuje te obiekty tylko, jezeli gra jest zbudowana w trybie Development Build.")]
  [SerializeField] List<GameObject> debugObjectsToSpawnOnAwake = new List<GameObject>();
	#endregion

	  /// <summary> Singleton implemenation, instance of the <see cref="PreserveObjectManager">object</see>.</summary>
	public static PreserveObjectManager Instance { get; private set; }

	#region PROPERTIES

	/// <summary>Current object <see cref="BuildVersionType">type</see> for current build.</summary> 
	public BuildVersionType CurrentBuildVersionType { get { return this.currentBuildVersionType; } }

	/// <summary>Zawiera obiekty tworzony tylko w wersji debug</summary> 
	private List<GameObject> DebugObjectsToSpawnOnAwake { get { return this.debugObjectsToSpawnOnAwake; } }

	/// <summary> Obecna wersja builda dla gry</summary> 
	[SerializeField] BuildVersionType currentBuildVersionType = BuildVersionType.ANDRIOD_GLOBAL;

	/// <summary> Kolekcja elementów tworzonych tylko w danej wersji builda.</summary> 
	private List<BuildCustomObject> CurrentVersionsCollection { 
    get { 
      return this.currentVersionsCollection; 
    } 
  }

  /// <summary> Wszystkie elementy są spawnowane niezależnie od aktualnie wybranego <see cref="BuildVersionType"/>.</summary> 
  private List<GameObject> DefaultElementsToSpawnOnAwake { get { return this.defaultElementsToSpawnOnAwake; } }

  /// <summary> Elementy tworzone poza managerem (bez rodzica), niezależnie od wersji.</summary> 
  private List<GameObject> GlobalElementsToSpawnOnAwake { get { return this.globalElementsToSpawnOnAwake; } }

  /// <summary> Pozwala na spawn obiektów z listy <see cref="DebugObjectsToSpawnOnAwake"/> gdy gra jest uruchamiana w (globalnym) edytorze Unity.</summary> 
  private bool SpawnDebugObjectsInEditor { get { return this.spawnDebugObjectsInEditor; } }

  /// <summary> Pozwala na spawn obiektów z listy <see cref="DebugObjectsToSpawnOnAwake"/> gdy gra jest zbudowana w trybie Development Build.</summary> 
  private bool SpawnDebugObjects
  { 
    get 
    { 
      // In the editor this follows the inspector toggle, and in a player build it follows the
      // Development Build flag.
      return Application.isEditor 
        ? this.SpawnDebugObjectsInEditor 
        : Debug.isDebugBuild; 
    } 
  }


  #endregion
  
  
  #region MONOBEHAVIOUR CALLS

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
    // Bazowa implementacja ustawia odpowiednie pola dla skrótu dostępu do komponentów.
    base.Awake();

    // Jeżeli obecna instancja nie jest nullem oznacza to, że manager już istnieje,
    // zniszcz obecnie ładowany obiekt
    if (Instance != null)
    {
      // A duplicate manager from a later scene load destroys itself before spawning anything, so
      // the persistent children are created only once.
      Destroy(this.gameObject);
      return;
    }

    // Zapisz obecną instancję Managera jako singleton
    Instance = this;

    // Nie niszcz obecnego obiektu przy ładowaniu nowej sceny - pozostaw w Hierarchy
    DontDestroyOnLoad(this.gameObject);

    // Stwórz wszystkie elementy jako child transform'y
    this.SpawnAllElements();
		
		// Wszystkie globalne elementy stworzone w obrębie Awake
		this.SpawnAllGlobalElements();
  }

  #endregion

  /// <summary> Zwraca informację wszystkich obiektów, włącznie z danymi z <see cref="defaultElementsToSpawnOnAwake"/>, 
  /// <see cref="CurrentVersionsCollection"/> czy też <see cref="debugObjectsToSpawnOnAwake"/>.
  /// </summary>
  private List<GameObject> GetAllElementsToSpawn()
  {
    // Wszystkie obiekty , które mają być spawnowane niezależnie o wersji
    List<GameObject> collection = new List<GameObject>(DefaultElementsToSpawnOnAwake);
    
    // Obiekty, które mają być spawnowane tylko dla obecnej wersji builda
    foreach (BuildCustomObject currentDefinition in this.CurrentVersionsCollection)
    {
      // Only the first entry whose version matches is used; later entries for the same version are
      // ignored because of the break.
      if (currentDefinition.VersionType != this.CurrentBuildVersionType) continue;
      collection.AddRange(currentDefinition.ElementsToSpawn);
      break;
    }

    // Spawnuj w obrębie aplikacji obiekty z kolekcji debug objects (obiekty debugowi).
    if (this.SpawnDebugObjects)
    {
      collection.AddRange(this.DebugObjectsToSpawnOnAwake);
    }

    // Zwróc wszystkie elementy do stworzenia
    return collection;
  }

	/// <summary>Spawnuje wszystkie pozycje <see cref="DefaultElementsToSpawnOnAwake"/> wraz 
	/// z elementami <see cref="BuildCustomObject"/> domyślnymi dla danego <see cref="CurrentBuildVersionType"/>
	/// platformy wraz z pozycjami w <see cref="DebugObjectsToSpawnOnAwake"/> (jeżeli jest włączone).</summary>
	private void SpawnAllElements()
  {
    // Pobierz wszystkie elementy do stworzenia
    List<GameObject> collection = this.GetAllElementsToSpawn();

    foreach (GameObject prefab in collection)
    {
      // Zapisz nazwę elementu (która jest taka sama dla wszystkich obiektów) oraz stwórz instancję wewnątrz różnych elementów z prefabItem
      string name = prefab.name;
      // Instantiate appends "(Clone)" to the name, so the prefab name is restored, which keeps
      // lookups by name working.
      GameObject instance = Instantiate(prefab);
      instance.name = name;

      // Ustaw domyślne wartości dla komponentu transofrmatory child'a
      instance.transform.parent = this.transform;
      // The local transform is reset after parenting, so every child sits exactly at the manager's
      // origin.
      instance.transform.localPosition = Vector3.zero;
      instance.transform.localScale = Vector3.one;
      instance.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
    }
  } // end: SpawnAllElements

	/// <summary>Spawnuje wszystkie globalne pozycje (<see cref="GlobalElementsToSpawnOnAwake"/>) bez przypisywania
	/// ich do managera.</summary>
	private void SpawnAllGlobalElements()
  {
    // Wszystkie obiekty , które mają być spawnowane niezależnie o wersji
    foreach (GameObject prefab in this.GlobalElementsToSpawnOnAwake)
    {
      // Zapisz nazwę elementu (która jest taka sama dla wszystkich obiektów) oraz stwórz instancję wewnątrz różnych elementów z prefabItem
      string name = prefab.name;
      // Global elements have no parent and are not marked DontDestroyOnLoad here, so they survive
      // a scene change only if the prefab handles that itself.
      GameObject instance = Instantiate(prefab);
      instance.name = name;
      // With no parent, local values are world values, so each global element is placed at the
      // world origin.
      instance.transform.localPosition = Vector3.zero;
      instance.transform.localScale = Vector3.one;
      instance.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
    }
  } // end: SpawnAllGlobalElements

} // end: class PreserveObjectManager
