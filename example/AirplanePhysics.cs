using UnityEngine;

/// <summary>Plays the engine's physics for the example's airplane: the flying system's forces turn
/// it (roll and pitch rates, a turn from the bank and the rudder), and it flies forward at a steady
/// speed.</summary>
public class AirplanePhysics : MonoBehaviour
{
  [SerializeField] float speedInMetersPerSecond = 100f;
  [SerializeField] float rollDegreesPerSecond = 45f;
  [SerializeField] float pitchDegreesPerSecond = 20f;
  [SerializeField] float yawDegreesPerSecond = 5f;
  [SerializeField] float turnDegreesPerSecondPerBankDegree = 0.2f;

  private AirplaneController Airplane { get; set; }
  private float Pitch { get; set; }
  private float Heading { get; set; }
  private float Roll { get; set; }

  private void Start()
  {
    this.Airplane = this.GetComponent<AirplaneController>();
    Vector3 angles = this.transform.eulerAngles;
    this.Pitch = Mathf.DeltaAngle(0f, angles.x);
    this.Heading = angles.y;
    this.Roll = Mathf.DeltaAngle(0f, angles.z);
  }

  private void Update()
  {
    FlyingSystem flyingSystem = this.Airplane.CurrentFlyingSystem;
    float deltaTime = Time.deltaTime;
    // A positive force banks to the right and lifts the nose: both angles go down.
    this.Roll -= flyingSystem.RollTurningForce * this.rollDegreesPerSecond * deltaTime;
    this.Pitch -= flyingSystem.PitchTurningForce * this.pitchDegreesPerSecond * deltaTime;
    this.Heading += (-this.Roll * this.turnDegreesPerSecondPerBankDegree + flyingSystem.YawTurningForce * this.yawDegreesPerSecond) * deltaTime;
    this.transform.localRotation = Quaternion.Euler(this.Pitch, this.Heading, this.Roll);
    this.transform.localPosition = this.transform.localPosition + this.transform.rotation * Vector3.forward * (this.speedInMetersPerSecond * deltaTime);
  }
}
