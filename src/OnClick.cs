using UnityEngine;

/// <summary>
/// The class name does not match the file name, and it has no behaviour.
/// </summary>
public class OnClick : MonoBehaviour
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
