/*
 * Holds game-wide state in static fields that keep their values across scene loads for the life of
 * the process. reset() clears the per-run flags and counters, while soundsEnabled, DogId,
 * MaxLevels, selectedBus and LevelCounter keep theirs.
 */
using UnityEngine;

public class StaticVariables
{
    public static int next;
    public static bool cycle_Crashed;

    public static bool isHorseMoving;

    public static bool ReamaingDistance;

    public static bool isTouch;
    public static bool isTouchScreen;

    public static bool game_Pause;
    public static bool ControlsChanged;
    public static bool ArrowToggle;

    public static bool isHorseAnimatingJumporRearUp;

    public static bool PivotChange;


    public static int ColliderCounter;

    public static bool CheckPointNow;

    public static bool IsTouchingToParking;
    public static bool IsTouchingToExactParking;




    public static bool CheckStop = false;
    public static bool soundsEnabled = true;
    public static int DogId = 1;


    public static bool CheckCondition;
    public static bool CheckConditionLevel10;
    public static bool CheckConditionLevel7 = true;     //Dont Remove Its Very Importnat

    public static int AlterAd;
    public static int CarrotCount;
    /// <summary>
    /// Cube_Movement compares this against the saved Level_To_Load when a capsule is reached.
    /// </summary>
    public static int MaxLevels = 10;
    public static int LookAtIndex;
    public static int total_int_Destroyed;
    public static int selectedBus;

    public static int LevelCounter = 1;

    public static int destroy_value_Store;


    /// <summary>
    /// reset() also leaves next, ColliderCounter, game_Pause and the touch flags untouched, so
    /// callers must clear those themselves.
    /// </summary>
    public static void reset()
    {
        destroy_value_Store = 0;
        cycle_Crashed = false;
        total_int_Destroyed = 0;

        AlterAd = 0;
        CheckPointNow = false;
        IsTouchingToParking = false;
        IsTouchingToExactParking = false;

        ArrowToggle = false;
        isHorseMoving = false;
        isHorseAnimatingJumporRearUp = false;
        CheckConditionLevel10 = false;
        CheckStop = false;

        ControlsChanged = false;

        CheckCondition = false;

        PivotChange = false;

        CarrotCount = 0;
        LookAtIndex = 0;
        // Unlike the other flags, this one goes back to true, its initial value.
        CheckConditionLevel7 = true;

    }
}
