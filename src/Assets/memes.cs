/*
 * Lets an image be enlarged onto the canvas and shrunk back into its window by clicking, and lets
 * copies of it be spawned onto the canvas, dragged around and removed. spawn_meme stores the new
 * copy in smeme2, which OnDrag then moves with the pointer, so a drag before any spawn moves
 * whatever smeme2 already holds.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

public class script_memes : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public GameObject canvas;
    public GameObject window;
    public bool meme;
    public Vector3 original_position;
    public Image smeme;
    public Image smeme2;

    // Use this for initialization
    void Start()
    {
        // Kept so click_meme can put the image back where it started after it has been enlarged.
        original_position = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void click_meme()
    {
        meme = !meme;

        if (meme == true)
        {
            transform.localScale = new Vector3(4, 4, 0);
            transform.parent = canvas.transform;
        }

        if (meme == false)
        {
            transform.parent = window.transform;
            transform.localScale = new Vector3(1, 1, 0);
            transform.localPosition = new Vector3(-360f, 214.75f, 0);
            transform.localPosition = new Vector3(original_position.x, original_position.y, original_position.z);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
	{
        // Only copies are removed, and only when dropped in the upper-left corner; for example a
        // copy at local (-800, 450) is destroyed, one at (-700, 450) is kept.
        if (gameObject.name.Contains("Clone") && gameObject.transform.localPosition.x <= -775 & gameObject.transform.localPosition.y >= 400)
        {
            Destroy(gameObject);
        }
	}


    // SPAWNS IN MEMES
    public void spawn_meme()
    {
        smeme = GetComponent<Image>();
        smeme2 = GetComponent<Image>();

        smeme2 = Instantiate(smeme);
        smeme2.transform.parent = canvas.transform;
        smeme2.transform.localScale = new Vector3(4, 4, 0);
        smeme2.transform.localPosition = new Vector3(0, 0, 0);
        smeme2.gameObject.GetComponent<Button>().enabled = false;
    }

    public void deleteMeme()
    {
        if (gameObject.name.Contains("Clone"))
        {
            Destroy(gameObject);
        }
        else
        {
            return;
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        smeme2.transform.position = Input.mousePosition;
    }
}
