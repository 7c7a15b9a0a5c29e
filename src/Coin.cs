using UnityEngine;

/// <summary>
/// Coin placeholder; Start and Update have no behaviour yet.
/// </summary>
public class Coin : MonoBehaviour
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
