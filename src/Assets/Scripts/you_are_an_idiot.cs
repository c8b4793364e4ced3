/*
 * Holds the static flag YAAIisActive, one value shared by all code.
 */
using UnityEngine;

public class youAreAnIdiot : MonoBehaviour
{
    public static bool YAAIisActive;
}
