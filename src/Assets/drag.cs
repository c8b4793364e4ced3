using UnityEngine.EventSystems;
using UnityEngine;

public class script_drag : MonoBehaviour, IDragHandler, IEndDragHandler
{

    public GameObject drag;

    public void OnEndDrag(PointerEventData eventData)
	{
	}

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
    
    public void OnDrag(PointerEventData eventData)
	{
        drag.transform.position = Input.mousePosition;
    }
}
