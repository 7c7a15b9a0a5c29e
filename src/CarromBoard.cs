using UnityEngine;

/// <summary>
/// Board placeholder; Start and Update have no behaviour yet.
/// </summary>
public class CarromBoard : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
