/*
 * Holds the static int achievement_16, one value shared by all code.
 */
using UnityEngine;

public class script_spooky : MonoBehaviour
{
    public static int achievement_16;
}
