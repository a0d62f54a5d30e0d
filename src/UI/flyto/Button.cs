using UnityEngine;

public class Button : MonoBehaviour {

    public Button NextButton;
    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Returns nothing. The D key state it reads is not kept.
    /// </summary>
    public void CheckRightKey()
    {
        Input.GetKey(KeyCode.D);
    }
}
