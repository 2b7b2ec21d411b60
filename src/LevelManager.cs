/*
 * Sets up a driving level when the scene starts, using the level number saved in PlayerPrefs under
 * "Level". Start works in a fixed order: it maps the level to one of three cars, enables that car
 * and points the RCC camera at it, and sets the RCC mobile steering mode from the saved "Controls"
 * string. It then activates the level object, moves the vehicle to its start pose and sets the
 * countdown, and finally enables one traffic set with its waypoint container. Level n reads index
 * n-1 of Levels, position and rotation. Nothing in this class calls the instruction-panel methods
 * at the end.
 */
using UnityEngine;
using System;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// One root object per level, indexed by level number minus one. LevelFunc only turns the
    /// chosen one on and never turns the others off.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Start pose for each level, indexed like Levels; rotation entries are written to
    /// localEulerAngles, not to a world rotation.
    /// </summary>
    public Vector3[] position;
    public Vector3[] rotation;
    /// <summary>
    /// Must carry an RCC_Camera component, which Start fetches again for every field it sets.
    /// </summary>
    public Transform mainCamera;
    /// <summary>
    /// Indices 0, 1 and 2 match CarSelected values 1, 2 and 3.
    /// </summary>
    public GameObject[] car;
    /// <summary>
    /// timerObj supplies the Timer component that receives minutes and seconds, while timer is the
    /// object LevelFunc switches on; they are kept as separate references.
    /// </summary>
    public GameObject timerObj;
    public GameObject timer;
    public GameObject startingText;

    /// <summary>
    /// These panels are changed only by the small toggle methods at the end of the class.
    /// </summary>
    public GameObject Pick_InstructionPanel;
    public GameObject Drop_InstructionPanel;

    public GameObject WayPointContainer_1;
    /// <summary>
    /// Each Traffic_N_Active method uses indices 0 to 5 of all three traffic arrays, so every array
    /// needs at least six elements.
    /// </summary>
    public GameObject[] Traffic_1;

    public GameObject WayPointContainer_2;
    public GameObject[] Traffic_2;

    public GameObject WayPointContainer_3;
    public GameObject[] Traffic_3;

    /// <summary>
    /// Written by LevelFunc and read only by its switch.
    /// </summary>
    private int level;

    private void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

        // Cars cycle with the level: level 7 leaves remainder 1 when divided by 3 and gets car 1,
        // while level 12 divides evenly and gets car 3. For a level outside 1 to 12, including the
        // default 0 when "Level" was never saved, CarSelected is not written and keeps its
        // previously saved value.
        if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 10)
        {
            PlayerPrefs.SetInt("CarSelected", 1);
        }

        if (PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 11)
        {
            PlayerPrefs.SetInt("CarSelected", 2);
        }

        if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 9 || PlayerPrefs.GetInt("Level") == 12)
        {
            PlayerPrefs.SetInt("CarSelected", 3);
        }

        // The car must be activated here, before LevelFunc runs. FindGameObjectWithTag only returns
        // active objects, so LevelFunc could not find the "Vehicle" otherwise.
        if (PlayerPrefs.GetInt("CarSelected") == 1)
        {
            // Each car gets its own camera distance and height: 13 and 6.2 for car 1, 12 and 6 for
            // car 2, and 12 and 3.5 for car 3.
            car[0].SetActive(true);
            mainCamera.GetComponent<RCC_Camera>().playerCar = car[0].transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 13;
            mainCamera.GetComponent<RCC_Camera>().height = 6.2f;
        }

        else if (PlayerPrefs.GetInt("CarSelected") == 2)
        {
            car[1].SetActive(true);
            mainCamera.GetComponent<RCC_Camera>().playerCar = car[1].transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 12;
            mainCamera.GetComponent<RCC_Camera>().height = 6f;

        }

        else if (PlayerPrefs.GetInt("CarSelected") == 3)
        {
            car[2].SetActive(true);
            mainCamera.GetComponent<RCC_Camera>().playerCar = car[2].transform;
            mainCamera.GetComponent<RCC_Camera>().distance = 12;
            mainCamera.GetComponent<RCC_Camera>().height = 3.5f;

        }

        // MobileController has no dependency on the car. LevelFunc must follow the car activation
        // above, and TrafficFunc runs last.
        MobileController();
        LevelFunc();
        TrafficFunc();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void MobileController()
    {
        // The controller type is set to Mobile every time, whatever "Controls" contains.
        RCC_Settings.instance.controllerType = RCC_Settings.ControllerType.Mobile;

        // "Arrows" turns off both steering-wheel and accelerometer steering. If the string is
        // missing or matches none of the three values, both flags keep whatever RCC_Settings
        // already holds.
        if (PlayerPrefs.GetString("Controls") == "Arrows")
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }

        else if (PlayerPrefs.GetString("Controls") == "Steering")
        {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }

        else if (PlayerPrefs.GetString("Controls") == "Tilt")
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
        }
    }

    void LevelFunc()
    {
        level = PlayerPrefs.GetInt("Level");
        // A level outside 1 to 12 matches no case. In that case no level object is enabled, the
        // vehicle is not moved and the timer is left as the scene has it.
        switch (level)
        {
            case 1:
                Levels[0].gameObject.SetActive(true);
                // The tag lookup runs twice per case and expects the car enabled in Start to be
                // the active object tagged "Vehicle".
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[0];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[0];
                // The countdown starts at 4:30 on level 1, 4:00 on levels 2 and 3, and 3:10 on
                // levels 7 and 12. The values do not shrink steadily, since level 8 gets 3:30.
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 4;
                timerObj.GetComponent<Timer>().seconds = 30;
                break;

            case 2:
                Levels[1].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[1];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[1];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 4;
                timerObj.GetComponent<Timer>().seconds = 0;
                break;

            case 3:
                Levels[2].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[2];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[2];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 4;
                timerObj.GetComponent<Timer>().seconds = 0;
                break;

            case 4:
                Levels[3].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[3];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[3];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 50;
                break;

            case 5:
                Levels[4].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[4];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[4];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 40;
                break;

            case 6:
                Levels[5].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[5];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[5];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 20;
                break;

            case 7:
                Levels[6].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[6];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[6];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 10;
                break;

            case 8:
                Levels[7].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[7];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[7];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 30;
                break;

            case 9:
                Levels[8].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[8];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[8];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 20;
                break;

            case 10:
                Levels[9].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[9];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[9];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 40;
                break;

            case 11:
                Levels[10].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[10];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[10];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 20;
                break;

            case 12:
                Levels[11].gameObject.SetActive(true);
                GameObject.FindGameObjectWithTag("Vehicle").transform.position = position[11];
                GameObject.FindGameObjectWithTag("Vehicle").transform.localEulerAngles = rotation[11];
                timer.gameObject.SetActive(true);
                timerObj.GetComponent<Timer>().minutes = 3;
                timerObj.GetComponent<Timer>().seconds = 10;
                break;
        }
    }

    void TrafficFunc()
    {
        // Set 1 serves levels 1, 5, 6, 7, 9 and 10, set 2 serves 2, 4 and 11, and set 3 serves 3,
        // 8 and 12. Each level from 1 to 12 appears in exactly one list, so at most one method
        // runs. For any other level none runs, and traffic keeps its scene state.
        if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 9 || PlayerPrefs.GetInt("Level") == 10)
        {
            Traffic_1_Active();
        }

        if (PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 11)
        {
            Traffic_2_Active();
        }

        if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 12)
        {
            Traffic_3_Active();
        }

    }

    void Traffic_1_Active()
    {
        // Every Traffic_N_Active method sets all three waypoint containers and all eighteen
        // traffic objects explicitly, so the result does not depend on what was active in the
        // editor.
        WayPointContainer_1.SetActive(true);
        WayPointContainer_2.SetActive(false);
        WayPointContainer_3.SetActive(false);

        // Set 1 is enabled, and sets 2 and 3 are disabled below.
        Traffic_1[0].SetActive(true);
        Traffic_1[1].SetActive(true);
        Traffic_1[2].SetActive(true);
        Traffic_1[3].SetActive(true);
        Traffic_1[4].SetActive(true);
        Traffic_1[5].SetActive(true);

        Traffic_2[0].SetActive(false);
        Traffic_2[1].SetActive(false);
        Traffic_2[2].SetActive(false);
        Traffic_2[3].SetActive(false);
        Traffic_2[4].SetActive(false);
        Traffic_2[5].SetActive(false);

        Traffic_3[0].SetActive(false);
        Traffic_3[1].SetActive(false);
        Traffic_3[2].SetActive(false);
        Traffic_3[3].SetActive(false);
        Traffic_3[4].SetActive(false);
        Traffic_3[5].SetActive(false);
    }

    void Traffic_2_Active()
    {
        // Same pattern as Traffic_1_Active, with only the second container and the second traffic
        // set enabled.
        WayPointContainer_1.SetActive(false);
        WayPointContainer_2.SetActive(true);
        WayPointContainer_3.SetActive(false);

        Traffic_1[0].SetActive(false);
        Traffic_1[1].SetActive(false);
        Traffic_1[2].SetActive(false);
        Traffic_1[3].SetActive(false);
        Traffic_1[4].SetActive(false);
        Traffic_1[5].SetActive(false);


        Traffic_2[0].SetActive(true);
        Traffic_2[1].SetActive(true);
        Traffic_2[2].SetActive(true);
        Traffic_2[3].SetActive(true);
        Traffic_2[4].SetActive(true);
        Traffic_2[5].SetActive(true);


        Traffic_3[0].SetActive(false);
        Traffic_3[1].SetActive(false);
        Traffic_3[2].SetActive(false);
        Traffic_3[3].SetActive(false);
        Traffic_3[4].SetActive(false);
        Traffic_3[5].SetActive(false);
    }

    /// <summary>
    /// Same pattern, with only the third container and the third traffic set enabled.
    /// </summary>
    void Traffic_3_Active()
    {
        WayPointContainer_1.SetActive(false);
        WayPointContainer_2.SetActive(false);
        WayPointContainer_3.SetActive(true);

        Traffic_1[0].SetActive(false);
        Traffic_1[1].SetActive(false);
        Traffic_1[2].SetActive(false);
        Traffic_1[3].SetActive(false);
        Traffic_1[4].SetActive(false);
        Traffic_1[5].SetActive(false);


        Traffic_2[0].SetActive(false);
        Traffic_2[1].SetActive(false);
        Traffic_2[2].SetActive(false);
        Traffic_2[3].SetActive(false);
        Traffic_2[4].SetActive(false);
        Traffic_2[5].SetActive(false);


        Traffic_3[0].SetActive(true);
        Traffic_3[1].SetActive(true);
        Traffic_3[2].SetActive(true);
        Traffic_3[3].SetActive(true);
        Traffic_3[4].SetActive(true);
        Traffic_3[5].SetActive(true);
    }

    /// <summary>
    /// Hides the pick-up instruction panel. The three panel methods are private and parameterless,
    /// and each sets a single panel's active state.
    /// </summary>
    void Pick_InstrucPanel_DeActive()
    {
        Pick_InstructionPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the drop-off instruction panel. It does not hide the pick-up panel, so that needs its
    /// own call.
    /// </summary>
    void Drop_InstrucPanel_Active()
    {
        Drop_InstructionPanel.SetActive(true);
    }

    /// <summary>
    /// Hides the drop-off instruction panel. The pick-up panel is left as it is.
    /// </summary>
    void Drop_InstrucPanel_DeActive()
    {
        Drop_InstructionPanel.SetActive(false);
    }

}
