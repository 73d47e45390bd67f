using UnityEngine;

/// <summary>
/// Component renderer'a na podstawie pozycji kamery.
/// </summary>
public class HideObjectWhenFarFromCamera : PropertiesCache
{
  #region SERIALIZABLE DATA
  
  /// <summary>
  /// Skrypt wyłączy renderer dla obiektu, jeżeli znajdzie się on w polu widzenia kamery
  /// po przeciwnej stronie (czyli za za kamerą).
  /// </summary>
  [HeaderAttribute("Settings")]
  [SerializeField] bool hideWhenBehindCamera = true;

  /// <summary>Odległość w unitsach, dla których kontroler wyłączy renderer, jeżeli patrzymy na obiekt po przeciwnej stronie kamery.</summary>
  /// <seealso cref="hideWhenBehindCamera"/>
  [SerializeField] float visibleRearDistancePeak = 100f;

  /// <summary>Jak często ma być pobierana pozycja kamery.</summary>
  [SpaceAttribute(10)]
  [SerializeField] float distanceCheckInterval = 1;

  /// <summary>Odległość w unitsach, dla których kontroler skrypt wyłączy renderer, jeżeli obiekt jest od nas w większej odległości.</summary>
  [SerializeField] float visibleDistancePeak = 1000;

  #endregion

  #region PROPERTIES
  /// <summary>Skrypt wyłączy renderer dla obiektu, jeżeli znajdzie się on w polu widzenia kamery
  /// po przeciwnej stronie (czyli za za kamerą).</summary>
  bool HideWhenBehindCamera { get { return this.hideWhenBehindCamera; } }

  /// <summary>Odległość w unitsach, dla których kontroler wyłączy renderer, jeżeli patrzymy na obiekt po przeciwnej stronie kamery.</summary>
  float VisibleRearDistancePeak { get { return this.visibleRearDistancePeak; } }

  /// <summary>Jak często ma być pobierana pozycja kamery.</summary>
  float DistanceCheckInterval { get { return this.distanceCheckInterval; } }

  /// <summary>Odległość w unitsach, dla których kontroler skrypt wyłączy renderer, jeżeli obiekt jest od nas w większej odległości.</summary>
  float VisibleDistancePeak { get { return this.visibleDistancePeak; } }

  /// <summary>Referencja do aktualnie aktywnej kamery.</summary>
  Transform CurrentCamera { get { return Camera.main != null ? Camera.main.transform : null; } }

  /// <summary>Mesh renderer kontrolowany przez skrypt.</summary>
  private MeshRenderer TargetRenderer { get; set; }

  /// <summary>Czas kolejnego sprawdzania pozycji kamery</summary>
  private float NextDistanceCheckTime { get; set; }

  #endregion

  #region MONOBEHAVIOUR CALLS

  protected override void Start()
  {
    base.Start();
  }

  protected override void Update()
  {
    base.Update();
    // Visibility is evaluated every frame but throttled inside ControlRendererVisibility, so the
    // frame cost stays small between checks.
    this.ControlRendererVisibility();
  }

  protected override void Awake()
  {
    base.Awake();
    this.TargetRenderer = GetComponent<MeshRenderer>();
  }

  /// <summary>Wykonana na koniec Update'a.
  /// Ustawia odpowiednie wartości dla mesh renderera od danej <see cref="TargetRenderer"/>
  /// w zależności od pozycji kamery <see cref="CurrentCamera"/>
  /// i będzie wykonywana w określonym przez <see cref="DistanceCheckInterval"/> interwale czasowym.
  /// </summary> 
  private void ControlRendererVisibility()
  {
    // The check is skipped when the camera or the renderer is missing.
    bool hasReferences = this.CurrentCamera != null && this.TargetRenderer != null;

    // Unscaled time keeps the check running when Time.timeScale is zero, so visibility is still
    // updated while the game is paused.
    if (Time.unscaledTime < this.NextDistanceCheckTime || !hasReferences)
      return;

    this.CheckIfRendererShouldBeSwitched();

    // Wygeneruj czas wykonania sprawdzenia pozycji kamery w nowym okresie czasu
    // obliczonego na podstawie interwału w czasie <see cref="DistanceCheckInterval"/>.
    float nextCheckTime = this.DistanceCheckInterval > 0f
        ? 1f / this.DistanceCheckInterval
        : 0f;

    // The delay is the reciprocal of DistanceCheckInterval, so the field acts as checks per
    // second: 2 gives a check every 0.5 s, and 0 or less checks every frame.
    this.NextDistanceCheckTime = Time.unscaledTime + nextCheckTime;
  }

  /// <summary> Sprawdza i ustawie odpowiednie wartości dla <see cref="TargetRenderer"/>,
  /// przy zachowaniu pozycji <see cref="CurrentCamera"/>.
  /// Wyłączy rendering, gdy jeden z warunków będzie spełniony:
  /// 1. Odległość dla obiektu jest większa od <see cref="VisibleDistancePeak"/>
  /// 2. Obiekt znajduje się za plecami <see cref="CurrentCamera"/> dalej niż <see cref="VisibleRearDistancePeak"/>.
  /// </summary>
  private void CheckIfRendererShouldBeSwitched()
  {
    // Pobierz pozycję obiektu docelowego w przestrzeni kamery oraz odległość do niej,
    // ustaw stan rendererItemu na podstawie pobranych wartości.
    Vector3 localPosition = this.CurrentCamera.InverseTransformPoint(transform.position);
    // The distance is measured in world space, so the VisibleDistancePeak limit is the same in
    // every direction, while the rear test uses the camera-local z axis.
    float distance = Vector3.Distance(transform.position, this.CurrentCamera.position);

    // Jeżeli z tyłu kamery nie wyświetlaj obiektów, które są w odległości większej jak podana przez VisibleRearDistancePeak.
    // W przeciwnym wypadku sprawdź czy obiekt nie jest w zbyt dużej odległości.
    if (localPosition.z < -this.VisibleRearDistancePeak && this.HideWhenBehindCamera || distance > this.VisibleDistancePeak)
    {
      // The renderer is only disabled; the GameObject and its other components keep running, and
      // the next check may enable it again.
      this.TargetRenderer.enabled = false;
    }
    else
    {
      this.TargetRenderer.enabled = true;
    }
  }

  #endregion

} // class HideObjectWhenFarFromCamera
