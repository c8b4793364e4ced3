/*
 * Holds static ints achievement_10 and achievement_11, shared by all code.
 */
using UnityEngine;

public class script_matrix : MonoBehaviour
{
    public static int achievement_10;
    public static int achievement_11;
}
