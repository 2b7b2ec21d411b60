// Stand-in for the car-controller package's camera and settings (RCC_Camera, RCC_Settings): they
// only hold what the game's scripts set. No driving, no camera.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	public float distance;
	public float height;
}

public class RCC_Settings
{
	public enum ControllerType
	{
		Mobile
	}

	public static RCC_Settings instance = new RCC_Settings ();
	public ControllerType controllerType;
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}
