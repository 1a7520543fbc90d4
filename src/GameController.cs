using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Placeholder controller. Its lifecycle methods are empty and do nothing.
/// </summary>
public class GameController : MonoBehaviour {

    // Use this for initialization

    private void Awake()
    {

    }

    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
