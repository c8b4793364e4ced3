using UnityEngine;

public class script_defaultsettings : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        if (error_speed.errorspeed_int == 0)
        {
            error_speed.errorspeed_int = 5;
        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
