using UnityEngine;
using UnityEngine.UI;

public class SliderScript : MonoBehaviour
{
    public Slider slider;
    private float level;

    // Start is called before the first frame update
    void Start()
    {
        slider.value = 0.5f;
        level = slider.value;
    }

    // Update is called once per frame
    void Update()
    {
        if (slider.value != level)
        {
            level = slider.value;
            Debug.Log("lever" + slider.value);
        }
    }
}
