using UnityEngine;

/// <summary>
/// An empty component: it has no behaviour.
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
